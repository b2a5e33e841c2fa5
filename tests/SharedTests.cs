/*
 * Checks that progress saved through Shared survives a restart, and that power-up tier prices
 * round-trip through storage.
 */
using System.Collections.Generic;
using Xunit;

public class SharedTests : Launch
{
    [Fact]
    public void ASecondLaunchResumesTheSavedProgress()
    {
        ButtonsNotifier menu = Scenes.Menu();
        for (int i = 0; i < 4; i++)
            menu.onCarPaintChangeLeft();
        // Buys colour 05 for 1000 and the first speed tier for 1000, so the relaunch must show
        // 3000 and the upgraded state.
        menu.popupYesClicked();
        menu.upgradeSpeed();
        menu.popup2YesClicked();

        menu = Relaunch();
        Assert.Equal("3000", menu.cashAmount.text);
        Assert.Equal("01/05", menu.selectedCar.sprite2D.name);
        Assert.Equal(0, menu.carLock.alpha);
        Assert.Equal("2000", menu.powerUpLabel1.text);
        Assert.Equal(0.35f, menu.speedBar[0].fillAmount, 3);
        Assert.Equal(0.875f, float.Parse(Shared.Instance.carVelocity[0]), 4);
    }

    [Fact]
    public void LoadPowerUpsGivesTheDefaultsOnceThenWhatWasStored()
    {
        // With nothing stored, loading gives defaults for four cars, each with powerup3 tiers of
        // 1000, 2000 and 3000.
        List<Dictionary<string, List<string>>> cars = Shared.Instance.loadPowerUps(new List<Dictionary<string, List<string>>>());
        Assert.Equal(4, cars.Count);
        Assert.All(cars, car => Assert.Equal(new[] { "1000", "2000", "3000" }, car["powerup3"]));

        // One changed tier of car 2 must come back on the next load, while car 3 keeps its
        // defaults.
        cars[2]["powerup3"][1] = "0";
        Shared.Instance.storePowerUps(cars);
        cars = Shared.Instance.loadPowerUps(new List<Dictionary<string, List<string>>>());
        Assert.Equal(new[] { "1000", "0", "3000" }, cars[2]["powerup3"]);
        Assert.Equal(new[] { "1000", "2000", "3000" }, cars[3]["powerup3"]);
    }
}
