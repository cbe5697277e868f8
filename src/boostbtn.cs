/*
 * Deactivates its own GameObject whenever Boostpop is called; Start and Update are empty.
 */
using UnityEngine;

public class boostbtn : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }

    public void Boostpop()
    {
        gameObject.SetActive(false);
    }
}
