/*
 * Drives the main menu through its click handlers and checks what each panel, label, lock and
 * button shows, and what is saved to PlayerPrefs. Each test builds the menu with Scenes.Menu over
 * an empty save and seeds any saved progress before that call. Relaunch then shows whether changes
 * survive a restart. Scenes.Visible names the panels on screen, so panel changes are checked as
 * strings. Starting cash is 5000, and prices are traced against it.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Launch
{
    [Fact]
    public void FirstLaunchShowsStartingCashAndTheFirstCarUnlocked()
    {
        ButtonsNotifier menu = Scenes.Menu();

        Assert.Equal(new[] { "5000", "5000", "5000" }, new[] { menu.cashAmount.text, menu.cashAmtLevel.text, menu.cashAmtShop.text });
        // Sprite names read car/colour, two digits each and counted from 01, so 01/01 is the first
        // car in its first colour.
        Assert.Equal("01/01", menu.selectedCar.sprite2D.name);
        Assert.True(menu.nextBt.enabled);
        Assert.Equal(0, menu.carLock.alpha);
        Assert.Equal("MainMenu Background", Scenes.Visible(menu));
        Assert.Equal("1000", menu.powerUpLabel1.text);
        Assert.Equal(1, menu.level2Locked.alpha);
        // A first launch already writes the carlocked112 key, though nothing was bought.
        Assert.NotNull(PlayerPrefs.GetString("carlocked112", null));
        Assert.Contains("Ads: banner ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX loaded", log.ToString());
    }

    [Fact]
    public void StartShowsTheSavedCarColourPurchasesAndLevels()
    {
        // Progress is seeded before the menu is built: car 02 selected, level 2 opened by the
        // value no, and both store purchases marked done.
        PlayerPrefs.SetString("SelectedCar", "02");
        PlayerPrefs.SetString("level2", "no");
        Shared.Instance.unlockDone(1);
        Shared.Instance.removeAdsDone(1);
        ButtonsNotifier menu = Scenes.Menu();

        Assert.Equal("02/01", menu.selectedCar.sprite2D.name);
        Assert.Equal(1, menu.carLock.alpha);
        Assert.Equal("25000", menu.carLockLabel.text);
        // Car 02 is locked at 25000, so Next and its first upgrade are disabled.
        Assert.False(menu.nextBt.enabled || menu.powerUp1Bt.enabled);
        Assert.Equal(0, menu.unlockAll.alpha);
        Assert.False(menu.unlockBt.enabled || menu.adsButton.enabled);
        Assert.Equal(new[] { 0f, 1f }, new[] { menu.level2Locked.alpha, menu.level3Locked.alpha });

        PlayerPrefs.SetString("SelectedCar", "01");
        // SelectedColor is stored counting from 0, so 7 shows colour 08, which is locked at 2000
        // on car 01.
        PlayerPrefs.SetString("SelectedColor", "7");
        menu = Relaunch();
        Assert.Equal("01/08", menu.selectedCar.sprite2D.name);
        Assert.Equal("2000", menu.carLockLabel.text);
        Assert.False(menu.nextBt.enabled);
        Assert.True(menu.powerUp1Bt.enabled);
    }

    [Fact]
    public void SettingsToggleSoundMusicAndControlAndTheNextStartAppliesThem()
    {
        ButtonsNotifier menu = Scenes.Menu();
        menu.OnSettingsClick();
        Assert.Equal("Settings Background", Scenes.Visible(menu));
        menu.OnSettingsSoundClick();
        menu.OnSettingsMusicClick();
        menu.OnSettingsControl02Click();
        // Turning sound and music off mutes both the global listener and the first menu audio
        // source.
        Assert.Equal(new[] { 0f, 0f }, new[] { AudioListener.volume, menu.audio[0].volume });
        menu.OnSettingsBackClick();
        Assert.Equal("MainMenu Background", Scenes.Visible(menu));

        // The saved settings are applied at start: volumes stay 0, and control scheme 02 shows at
        // scale one while 01 is hidden at scale zero.
        menu = Relaunch();
        Assert.Equal(new[] { 0f, 0f }, new[] { AudioListener.volume, menu.audio[0].volume });
        Assert.Equal(Vector3.zero, menu.control01.transform.localScale);
        Assert.Equal(Vector3.one, menu.control02.transform.localScale);
        menu.OnSettingsClick();
        // A second press brings volume back to 1 and the sound icon back to full scale and alpha,
        // so each press toggles rather than sets.
        menu.OnSettingsSoundClick();
        menu.OnSettingsMusicClick();
        menu.OnSettingsControl01Click();
        Assert.Equal(new[] { 1f, 1f }, new[] { AudioListener.volume, menu.audio[0].volume });
        Assert.Equal(Vector3.one, menu.sound.transform.localScale);
        Assert.Equal(1, menu.sound.alpha);
        Assert.Equal(Vector3.one, menu.control01.transform.localScale);
    }

    [Fact]
    public void MoreButtonsOpenToTheirPlacesAndCloseOntoTheirButton()
    {
        ButtonsNotifier menu = Scenes.Menu();
        // MoreButtons' own position is where the extra buttons collapse to, and Rating's starting
        // position is where it opens to.
        Vector3 home = menu.MoreButtons.transform.localPosition, place = menu.Rating.transform.localPosition;
        Assert.Equal(Vector3.zero, menu.Restore.transform.localScale);

        menu.OnMoreButtonsClick();
        Assert.Equal(Vector3.one, menu.Restore.transform.localScale);
        // Opening turns the button so its rotation quaternion has z near 1, a 180 degree turn
        // about z. Closing leaves w near -1, a full 360 degree turn.
        Assert.Equal(1, menu.MoreButtons.transform.localRotation.z, 3);

        menu.OnMoreButtonsClick();
        Assert.Equal(Vector3.zero, menu.Restore.transform.localScale);
        Assert.Equal(home, menu.Rating.transform.localPosition);
        Assert.Equal(-1, menu.MoreButtons.transform.localRotation.w, 3);

        // A third click must reopen to the captured place, so open positions are kept across a
        // close.
        menu.OnMoreButtonsClick();
        Assert.Equal(place, menu.Rating.transform.localPosition);
        Assert.NotEqual(home, place);
    }

    [Fact]
    public void NavigationMovesBetweenThePanels()
    {
        ButtonsNotifier menu = Scenes.Menu();
        menu.OnRaceClick();
        Assert.Equal("CarSelection Background", Scenes.Visible(menu));
        // Entering car selection shows an interstitial, seen through the console output that
        // Launch captures.
        Assert.Contains("Chartboost: interstitial shown", log.ToString());
        menu.OnCarSelectionNextClick();
        Assert.Equal("LevelSelection Background", Scenes.Visible(menu));
        menu.OnLevelSelectionBackClick();
        Assert.Equal("CarSelection Background", Scenes.Visible(menu));
        menu.OnCarSelectionBuyCashClick();
        Assert.Equal("BuyCashSelection Background", Scenes.Visible(menu));
        menu.OnBuyCashBackClick();
        Assert.Equal("CarSelection Background", Scenes.Visible(menu));
        menu.OnCarSelectionBackClick();
        Assert.Equal("MainMenu Background", Scenes.Visible(menu));
    }

    [Fact]
    public void MenusShowNoAdsOnceAdsWereRemoved()
    {
        Shared.Instance.removeAdsDone(1);
        ButtonsNotifier menu = Scenes.Menu();
        Assert.DoesNotContain("Ads: banner", log.ToString());
        // The log is cleared after start, so that only output from navigation is checked below.
        log.GetStringBuilder().Clear();

        menu.OnRaceClick();
        Assert.Equal("CarSelection Background", Scenes.Visible(menu));
        // With remove-ads bought, moving to car selection writes nothing at all to the log.
        Assert.Equal("", log.ToString());
        menu.OnCarSelectionNextClick();
        menu.OnLevelSelectionBackClick();
        menu.OnCarSelectionBackClick();
        Assert.DoesNotContain("loaded", log.ToString());
    }

    [Fact]
    public void ChangingCarAndPaintShowsTheirStatsLockAndSpriteAndSavesThem()
    {
        ButtonsNotifier menu = Scenes.Menu();
        // Left from car 01 gives car 02, priced 25000 with a speed fill of 0.31, and the choice is
        // saved at once without a relaunch.
        menu.onCarChangeLeft();
        Assert.Equal("02/01", menu.selectedCar.sprite2D.name);
        Assert.Equal("25000", menu.carLockLabel.text);
        Assert.False(menu.nextBt.enabled);
        Assert.Equal(0.31f, menu.speedBar[0].fillAmount, 3);
        Assert.Equal("02", PlayerPrefs.GetString("SelectedCar", null));

        // Paint left from colour 01 gives 02 and saves index 1, counted from 0.
        menu.onCarPaintChangeLeft();
        Assert.Equal("02/02", menu.selectedCar.sprite2D.name);
        Assert.Equal("1", PlayerPrefs.GetString("SelectedColor", null));
    }

    [Fact]
    public void CarsAndColoursWrapAroundBothWays()
    {
        ButtonsNotifier menu = Scenes.Menu();
        // There are four cars: right steps back and wraps from 01 to 04, and left steps forward
        // and wraps from 04 to 01.
        menu.onCarChangeRight();
        Assert.Equal("04/01", menu.selectedCar.sprite2D.name);
        Assert.Equal("100000", menu.carLockLabel.text);
        menu.onCarChangeLeft();
        Assert.Equal("01/01", menu.selectedCar.sprite2D.name);
        Assert.Equal(0, menu.carLock.alpha);

        // The eight colours wrap the same way. Right from 01 gives 08, locked at 2000, and left
        // returns to the open 01.
        menu.onCarPaintChangeRight();
        Assert.Equal("01/08", menu.selectedCar.sprite2D.name);
        Assert.Equal("2000", menu.carLockLabel.text);
        Assert.False(menu.nextBt.enabled);
        menu.onCarPaintChangeLeft();
        Assert.Equal("01/01", menu.selectedCar.sprite2D.name);
        Assert.True(menu.nextBt.enabled);
    }

    [Fact]
    public void BuyingALockedColourPaysForItAndUnlocksIt()
    {
        ButtonsNotifier menu = Scenes.Menu();
        // Four left steps reach colour 05 of car 01, a locked colour priced 1000: buying it takes
        // cash from 5000 to 4000.
        for (int i = 0; i < 4; i++)
            menu.onCarPaintChangeLeft();
        menu.carUnlockClicked();
        Assert.Equal(1, menu.popup.alpha);
        // No only hides the popup and charges nothing.
        menu.popupNoClicked();
        Assert.Equal(0, menu.popup.alpha);

        menu.carUnlockClicked();
        menu.popupYesClicked();
        Assert.Equal(new[] { "4000", "4000", "4000" }, new[] { menu.cashAmount.text, menu.cashAmtLevel.text, menu.cashAmtShop.text });
        Assert.Equal(0, menu.carLock.alpha + menu.popup.alpha);
        Assert.True(menu.nextBt.enabled);
        // The new balance is saved as a float under the dollar key.
        Assert.Equal(4000f, PlayerPrefs.GetFloat("dollar", 0));
    }

    [Fact]
    public void PopupYesBuysTheCarBeforeItsColourAndSendsAPlayerShortOfCashToBuyCash()
    {
        // 26000 covers car 02 at 25000 plus its locked colour 05 at 1000.
        PlayerPrefs.SetFloat("dollar", 26000);
        ButtonsNotifier menu = Scenes.Menu();
        for (int i = 0; i < 4; i++)
            menu.onCarPaintChangeLeft();
        menu.onCarChangeLeft();

        // The first Yes buys the car and leaves the colour locked, whose price of 1000 now shows.
        // The second Yes buys the colour with the remaining 1000.
        menu.popupYesClicked();
        Assert.Equal("1000", menu.cashAmount.text);
        Assert.Equal("1000", menu.carLockLabel.text);
        // carLocked holds prices as strings, and a bought car is stored as 0.
        Assert.Equal("0", Shared.Instance.carLocked[1]);
        menu.popupYesClicked();
        Assert.Equal("0", menu.cashAmount.text);
        Assert.Equal(0, menu.carLock.alpha);

        menu.onCarChangeLeft();
        // Car 03 costs 50000 with 0 cash, so Yes opens buy-cash over the main menu and lock and
        // leaves the price in place.
        menu.popupYesClicked();
        Assert.Equal("MainMenu BuyCashSelection Background carLock", Scenes.Visible(menu));
        Assert.Equal("50000", Shared.Instance.carLocked[2]);
    }

    [Fact]
    public void PopupYesBuysNoColourOfACarThePlayerCannotAfford()
    {
        ButtonsNotifier menu = Scenes.Menu();
        for (int i = 0; i < 4; i++)
            menu.onCarPaintChangeLeft();
        menu.onCarChangeLeft();

        // With only 5000, Yes on car 02 buys neither the car nor its colour, and cash is
        // untouched.
        menu.popupYesClicked();
        Assert.Equal("5000", menu.cashAmount.text);
        Assert.False(menu.nextBt.enabled);
        Assert.Equal("MainMenu BuyCashSelection Background carLock", Scenes.Visible(menu));
    }

    [Fact]
    public void AnUpgradePaysItsTierAndRaisesTheStat()
    {
        ButtonsNotifier menu = Scenes.Menu();
        // An upgrade first raises popup2, and only Yes pays for it.
        menu.upgradeSpeed();
        Assert.Equal(1, menu.popup2.alpha);
        menu.popup2NoClicked();
        Assert.Equal(0, menu.popup2.alpha);

        menu.upgradeSpeed();
        // The first speed tier costs 1000: cash goes from 5000 to 4000, velocity to 0.875, the
        // next price to 2000 and the bar to 0.35.
        menu.popup2YesClicked();
        Assert.Equal("4000", menu.cashAmtShop.text);
        Assert.Equal(0.875f, float.Parse(Shared.Instance.carVelocity[0]), 4);
        Assert.Equal("2000", menu.powerUpLabel1.text);
        Assert.Equal(0.35f, menu.speedBar[0].fillAmount, 3);
        Assert.Equal(0, menu.popup2.alpha);
    }

    [Fact]
    public void EachUpgradeTakesItsThreeTiersInOrderThenTurnsItsButtonOff()
    {
        // 18000 pays exactly three upgrades through tiers priced 1000, 2000 and 3000: 3000, then
        // 6000, then 9000, ending at 0.
        PlayerPrefs.SetFloat("dollar", 18000);
        ButtonsNotifier menu = Scenes.Menu();
        for (int tier = 0; tier < 3; tier++)
        {
            menu.upgradeSpeed();
            menu.popup2YesClicked();
            menu.upgradeHandling();
            menu.popup2YesClicked();
            menu.upgradeBraking();
            menu.popup2YesClicked();
            Assert.Equal(new[] { 15000f, 9000f, 0f }[tier], Shared.Instance.currency);
            // After the last tier the price label becomes a single space.
            Assert.Equal(new[] { "2000", "3000", " " }[tier], menu.powerUpLabel2.text);
        }
        Assert.Equal(0.975f, float.Parse(Shared.Instance.carVelocity[0]), 4);
        Assert.Equal(11.9f, float.Parse(Shared.Instance.carHandling[0]), 4);
        Assert.Equal(0.0145f, float.Parse(Shared.Instance.carBraking[0]), 4);
        Assert.False(menu.powerUp1Bt.enabled || menu.powerUp2Bt.enabled || menu.powerUp3Bt.enabled);

        // With no cash left, another speed upgrade opens buy-cash over the main menu instead of a
        // popup.
        menu.upgradeSpeed();
        Assert.Equal("MainMenu BuyCashSelection Background", Scenes.Visible(menu));
    }

    [Fact]
    public void LevelOneStartsLoading()
    {
        ButtonsNotifier menu = Scenes.Menu();
        menu.OnRaceClick();
        menu.OnCarSelectionNextClick();
        // Level 1 needs no purchase. The loading panel shows, env becomes 01 and the level load is
        // logged.
        menu.OnLevelSelectionNextClick();

        Assert.Equal("loadingPanel", Scenes.Visible(menu));
        Assert.Equal("01", Shared.Instance.env);
        Assert.Contains("Application: load level 1", log.ToString());
    }

    [Fact]
    public void LevelsTwoAndThreeAreBoughtFor5000And10000ThenStart()
    {
        ButtonsNotifier menu = Scenes.Menu();
        menu.OnRaceClick();
        menu.OnCarSelectionNextClick();
        // Level 3 costs 10000, more than the 5000 held, so buy-cash opens instead of a popup.
        menu.OnLevelSelectionNextClick3();
        Assert.Equal("BuyCashSelection Background", Scenes.Visible(menu));
        menu.OnBuyCashBackClick();
        Assert.Equal("LevelSelection Background", Scenes.Visible(menu));
        menu.OnLevelSelectionNextClick2();
        Assert.Equal(1, menu.popupLevel.alpha);
        menu.onLevelPopupNo();
        Assert.Equal(0, menu.popupLevel.alpha);

        menu.OnLevelSelectionNextClick2();
        // Level 2 costs 5000, all of the starting cash, which leaves 0.
        menu.onLevelPopupYes();
        Assert.Equal("0", menu.cashAmtLevel.text);
        Assert.Equal(0, menu.level2Locked.alpha);
        // The log is cleared so that the banner teardown is checked for the level start alone.
        log.GetStringBuilder().Clear();
        menu.OnLevelSelectionNextClick2();
        Assert.Equal("02", Shared.Instance.env);
        Assert.Equal(1, menu.loadingPanel.alpha);
        Assert.Contains("Ads: banner destroyed", log.ToString());

        // Seeding 10000 before the relaunch pays level 3 exactly, while level 2 stays open from
        // the saved state.
        PlayerPrefs.SetFloat("dollar", 10000);
        menu = Relaunch();
        Assert.Equal(0, menu.level2Locked.alpha);
        menu.OnLevelSelectionNextClick3();
        menu.onLevelPopupYes();
        Assert.Equal("0", menu.cashAmtLevel.text);
        log.GetStringBuilder().Clear();
        menu.OnLevelSelectionNextClick3();
        Assert.Equal("03", Shared.Instance.env);
        Assert.Contains("Ads: banner destroyed", log.ToString());
    }
}
