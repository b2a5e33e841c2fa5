using UnityEngine;
using Xunit;

public class MenuTests : Launch
{
    [Fact]
    public void FirstLaunchShowsStartingCashAndTheFirstCarUnlocked()
    {
        ButtonsNotifier menu = Scenes.Menu();

        Assert.Equal(new[] { "5000", "5000", "5000" }, new[] { menu.cashAmount.text, menu.cashAmtLevel.text, menu.cashAmtShop.text });
        Assert.Equal("01/01", menu.selectedCar.sprite2D.name);
        Assert.True(menu.nextBt.enabled);
        Assert.Equal(0, menu.carLock.alpha);
    }
}
