/*
 * Activates Camz when a collider tagged "allVeh" enters this trigger; nothing here deactivates it.
 */
using UnityEngine;

public class camchange2 : MonoBehaviour
{
	public GameObject Camz;
	// Use this for initialization
	void Start()
	{
	}

	void Update()
	{
	}

	public void OnTriggerEnter(Collider Other)
	{
		if (Other.gameObject.CompareTag("allVeh"))
		{
			Camz.SetActive(true);
		}
	}
}
