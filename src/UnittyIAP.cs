using UnityEngine;

/// <summary>
/// Gold packs bought through the store. Gold is added only when the store answers that the pack was
/// paid for.
/// </summary>
public class UnittyIAP
{
    private static UnittyIAP instance;

    public static UnittyIAP Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new UnittyIAP();
            }
            return instance;
        }
    }

    public void Buy80golds()
    {
        BuyGold("gold80", 80);
    }

    public void Buy300golds()
    {
        BuyGold("gold300", 300);
    }

    public void Buy600golds()
    {
        BuyGold("gold600", 600);
    }

    public void Buy1500golds()
    {
        BuyGold("gold1500", 1500);
    }

    void BuyGold(string productId, int gold)
    {
        if (!BillingStore.Purchase(productId))
        {
            return;
        }
        PlayerPrefs.SetInt("Gold", PlayerPrefs.GetInt("Gold") + gold);
        UpgrateButtonController.gold += gold;
    }
}
