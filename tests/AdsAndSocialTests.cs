/*
 * Checks the menu's rate popup, ads, sign-in, rewarded video and more-games button against the
 * messages the stubs print. Each test builds the menu with Scenes.Menu, or with Relaunch from
 * Launch for a later launch, then calls ButtonsNotifier's button methods directly. It asserts on
 * popup alpha, label text or the output gathered in log.
 */
using Xunit;

public class AdsAndSocialTests : Launch
{
    [Fact]
    public void RatePopupShowsOnEverySecondLaunch()
    {
        Assert.Equal(0, Scenes.Menu().ratePopup.alpha);
        ButtonsNotifier menu = Relaunch();
        Assert.Equal(1, menu.ratePopup.alpha);
        menu.rateYes();
        Assert.Equal(0, menu.ratePopup.alpha);
        // rateYes opens the store page through Application.OpenURL, which the stub only prints.
        Assert.Contains("Application: open market://details?id=", log.ToString());

        Assert.Equal(0, Relaunch().ratePopup.alpha);
        menu = Relaunch();
        menu.rateNo();
        Assert.Equal(0, menu.ratePopup.alpha);
    }

    [Fact]
    public void InterstitialIsShownWhenLoadedUnlessAdsWereRemoved()
    {
        Scenes.Menu();
        Assert.Contains("Ads: interstitial shown", log.ToString());
        Scenes.Quit();
        Assert.Contains("Ads: interstitial destroyed", log.ToString());

        Shared.Instance.removeAdsDone(1);
        // Clearing the captured text keeps the first menu's "interstitial shown" from failing the
        // DoesNotContain below.
        log.GetStringBuilder().Clear();
        Scenes.Menu();
        Assert.Contains("Google Ad Loaded", log.ToString());
        Assert.DoesNotContain("Ads: interstitial shown", log.ToString());
    }

    [Fact]
    public void SignInReportsItsFailureAndTheLeaderboardIsAskedFor()
    {
        ButtonsNotifier menu = Scenes.Menu();
        Assert.Contains("Failed to authenticate", log.ToString());

        menu.onLeaderBoard();
        Assert.Contains("leaderboard UI asked for", log.ToString());
    }

    [Fact]
    public void ACompletedRewardedVideoAdds500SavedCash()
    {
        ButtonsNotifier menu = Scenes.Menu();
        menu.showRewardVideo();
        // The Chartboost stub completes the video inside showRewardVideo, so all three labels
        // already hold the new total when it returns.
        Assert.Equal(new[] { "5500", "5500", "5500" }, new[] { menu.cashAmount.text, menu.cashAmtLevel.text, menu.cashAmtShop.text });
        Assert.Equal("5500", Relaunch().cashAmount.text);
    }

    [Fact]
    public void MoreGamesAsksChartboostForItsPage()
    {
        Scenes.Menu().onMoreGamesClick();
        Assert.Contains("Chartboost: more apps shown at Default", log.ToString());
    }
}
