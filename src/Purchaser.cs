using UnityEngine;

/// <summary>
/// Sells the in-app products. The store buttons pass a product id, which indexes Products; the grant is
/// made only when the store answers paid.
/// </summary>
public class Purchaser : MonoBehaviour
{
    static Purchaser instance;

    /// <summary>
    /// Made on a new object the first time it is asked for, so it needs nothing in the scene.
    /// </summary>
    public static Purchaser Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("Purchaser").AddComponent<Purchaser>();
            }
            return instance;
        }
    }

    /// <summary>
    /// Store ids by product id, each named after what it grants. Id 0 is not sold.
    /// </summary>
    public static string[] Products = { "", "coins500000", "unlockallvehicles", "coins10000", "coins25000", "coins50000", "coins100000", "coins200000" };
    // Coins granted by product id, in the same order. Product 2 unlocks the vehicles instead.
    public static int[] ProductCoins = { 0, 500000, 0, 10000, 25000, 50000, 100000, 200000 };

    public void BuyProductID(int productId)
    {
        if (!Billing.Buy(Products[productId]))
        {
            print("purchase not paid, nothing granted: " + Products[productId]);
            return;
        }
        if (productId == 2)
        {
            for (int i = 1; i <= 16; i++)
            {
                PlayerPrefs.SetInt("unlockedVeh" + i, 1);
            }
        }
        PlayerPrefs.SetInt("totalcoins", PlayerPrefs.GetInt("totalcoins") + ProductCoins[productId]);
        print("purchased " + Products[productId]);
    }
}
