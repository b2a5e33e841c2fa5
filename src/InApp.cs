/*
 * Buys store products for the menu's buy buttons and credits them. Types 1 to 5 are purchased
 * through Billing, and only a paid answer adds cash (1 to 3), unlocks everything (4) or removes
 * ads (5). The credit goes through Shared.Instance and the ButtonsNotifier on the same GameObject.
 * Type 6 buys nothing and re-applies whatever Billing reports as already bought.
 */
using UnityEngine;

/// <summary>
/// InApp: buys the game's products from the store and credits them
/// </summary>
public class InApp : MonoBehaviour
{
    // by purchase type: 1, 2, 3 cash, 4 unlock all, 5 remove ads
    private static readonly string[] products = { "", "cash25000", "cash100000", "cash250000", "unlockall", "removeads" };
    private static readonly float[] cash = { 0, 25000f, 100000f, 250000f };

    public void purchaseProd(int type)
    {
        ButtonsNotifier menu = GetComponent<ButtonsNotifier>();
        // Restore: re-apply what the store says was bought
        if (type == 6)
        {
            if (Billing.IsPurchased(products[4]))
                unlockAll(menu);
            if (Billing.IsPurchased(products[5]))
                removeAds(menu);
            return;
        }
        if (!Billing.Purchase(products[type]))
        {
            Debug.Log("Purchase of " + products[type] + " not paid");
            return;
        }
        if (type <= 3)
        {
            Shared.Instance.currency += cash[type];
            Shared.Instance.SaveScore();
            // All three cash labels get the same new total; for example, 5000 plus 25000 shows
            // 30000.
            menu.cashAmount.text = menu.cashAmtShop.text = menu.cashAmtLevel.text = Shared.Instance.currency.ToString();
        }
        else if (type == 4)
        {
            unlockAll(menu);
        }
        else
        {
            removeAds(menu);
        }
    }

    private void unlockAll(ButtonsNotifier menu)
    {
        Shared.Instance.unlockAll();
        Shared.Instance.unlockDone(1);
        menu.unlockAll.alpha = 0;
        menu.unlockBt.enabled = false;
    }

    private void removeAds(ButtonsNotifier menu)
    {
        Shared.Instance.removeAdsDone(1);
        menu.adsButton.enabled = false;
    }
}
