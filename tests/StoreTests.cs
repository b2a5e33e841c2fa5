/*
 * Exercises the in-app store through the menu, with Billing set to refuse or accept payment.
 * Unpaid purchases must change neither cash nor purchase flags, and must log the refusal. Paid
 * ones credit cash and apply unlock-all and remove-ads both at once and after a restart. Restore
 * reapplies what the store recorded onto a fresh save.
 */
using System;
using System.IO;
using Xunit;

public class StoreTests : Launch
{
    [Fact]
    public void UnpaidPurchasesCreditNothing()
    {
        ButtonsNotifier menu = Scenes.Menu();
        menu.on25000Click();
        menu.on100000Click();
        menu.on250000Click();
        menu.onUnlockAllClick();
        menu.onAdsPurchase();

        Assert.Equal(new[] { "5000", "5000", "5000" }, new[] { menu.cashAmount.text, menu.cashAmtLevel.text, menu.cashAmtShop.text });
        Assert.Equal(5000f, Shared.Instance.currency);
        Assert.True(menu.unlockBt.enabled && menu.adsButton.enabled);
        // The two purchase flags are summed and expected to be 0 while payment is refused.
        Assert.Equal(0, Shared.Instance.isUnlockDone() + Shared.Instance.isRemoveAdsDone());
        Assert.Contains("Purchase of cash25000 not paid", log.ToString());

        // The in-app popup is raised by hand, since only closing it is under test.
        menu.popupInapp.alpha = 1;
        menu.onPurchaseClose();
        Assert.Equal(0, menu.popupInapp.alpha);
    }

    [Fact]
    public void PaidCashIsCreditedAndSaved()
    {
        Billing.PayForTests(true);
        ButtonsNotifier menu = Scenes.Menu();
        // Each pack adds its face value: 5000 + 25000 = 30000, then + 100000 = 130000, then +
        // 250000 = 380000, on all three labels.
        menu.on25000Click();
        Assert.Equal(new[] { "30000", "30000", "30000" }, new[] { menu.cashAmount.text, menu.cashAmtLevel.text, menu.cashAmtShop.text });
        menu.on100000Click();
        Assert.Equal("130000", menu.cashAmtShop.text);
        menu.on250000Click();
        Assert.Equal("380000", menu.cashAmtShop.text);

        Assert.Equal("380000", Relaunch().cashAmount.text);
    }

    [Fact]
    public void PaidUnlockAllAndRemoveAdsApplyNowAndOnTheNextStart()
    {
        Billing.PayForTests(true);
        ButtonsNotifier menu = Scenes.Menu();
        menu.onUnlockAllClick();
        menu.onAdsPurchase();
        Assert.Equal(0, menu.unlockAll.alpha);
        Assert.False(menu.unlockBt.enabled || menu.adsButton.enabled);

        menu = Relaunch();
        Assert.Equal(0, menu.unlockAll.alpha);
        Assert.False(menu.unlockBt.enabled || menu.adsButton.enabled);
        // After the restart, unlock-all has also opened levels 2 and 3, maxed the upgrades (label
        // a space, velocity 0.975) and unlocked car 04.
        Assert.Equal(0, menu.level2Locked.alpha + menu.level3Locked.alpha);
        Assert.Equal(" ", menu.powerUpLabel1.text);
        Assert.Equal(0.975f, float.Parse(Shared.Instance.carVelocity[0]), 4);
        menu.onCarChangeRight();
        Assert.Equal(0, menu.carLock.alpha);
        Assert.True(menu.nextBt.enabled);
    }

    [Fact]
    public void RestoreReappliesWhatTheStoreSaysWasBought()
    {
        Billing.PayForTests(true);
        ButtonsNotifier menu = Scenes.Menu();
        // Restore with nothing bought leaves both purchase buttons enabled.
        menu.onRestore();
        Assert.True(menu.unlockBt.enabled && menu.adsButton.enabled);
        menu.onUnlockAllClick();
        menu.onAdsPurchase();

        // a new phone: no saved progress, the same store account
        Scenes.Quit();
        // PlayerPrefs is pointed at a new temporary file, which is deleted at the end because
        // Dispose removes only the file Launch created.
        string phone = Path.GetTempFileName();
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", phone);
        menu = Scenes.Menu();
        Assert.True(menu.unlockBt.enabled && menu.adsButton.enabled);
        // Restore brings back both purchases from the store into the empty save, so the flags sum
        // to 2.
        menu.onRestore();
        Assert.Equal(0, menu.unlockAll.alpha);
        Assert.False(menu.unlockBt.enabled || menu.adsButton.enabled);
        Assert.Equal(2, Shared.Instance.isUnlockDone() + Shared.Instance.isRemoveAdsDone());
        File.Delete(phone);
    }
}
