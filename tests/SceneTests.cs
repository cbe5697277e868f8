/*
 * Tests the vehicle selection screen by sending messages through a Scene, as the example does.
 * Each test makes its own Scene from the field initializer. The constructor then clears static
 * state: prefs, Veh_sel.num, achievement reports, the billing answer and the loaded level.
 * Parallel runs are turned off because that state is shared across tests.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of the vehicle selection scene, built and driven as the example does it. The engine's
/// state is static, so each test starts from a fresh install.
/// </summary>
public class SceneTests
{
    /// <summary>
    /// Build reads no prefs, so building here, before the constructor's DeleteAll, leaves nothing
    /// behind.
    /// </summary>
    Scene scene = Scene.Build();

    public SceneTests()
    {
        PlayerPrefs.DeleteAll();
        Veh_sel.num = 0;
        Social.Reports.Clear();
        // Purchases answer not paid unless a test sets this to true itself.
        Billing.Paid = false;
        Application.loadedLevelName = null;
    }

    [Fact]
    public void OpenScreen_OwnsAndSelectsVehicle1_AndShowsOnePromoEveryThirdOpening()
    {
        // Set before Start because the test expects Start to copy this value into
        // AudioListener.volume.
        PlayerPrefs.SetFloat("SoundValue", 0.5f);
        scene.Send("Start");
        Assert.Equal(1, PlayerPrefs.GetInt("unlockedVeh1"));
        Assert.Equal(1, PlayerPrefs.GetInt("SelectedVeh"));
        Assert.Equal(1, Veh_sel.Veh_number);
        Assert.Equal(0.5f, AudioListener.volume);
        Assert.Equal(1, PlayerPrefs.GetInt("isshownunlockvehicleach"));
        // On the second opening neither promo shows. On the third opening exactly one of the two
        // shows, which the XOR checks.
        scene.Send("Start");
        Assert.False(scene.vehSel.coinsbg.activeSelf || scene.vehSel.unlockvehBG.activeSelf);
        scene.Send("Start");
        Assert.True(scene.vehSel.coinsbg.activeSelf ^ scene.vehSel.unlockvehBG.activeSelf);
    }

    [Fact]
    public void Update_ShowsCoinsVehicleAndItsButtons()
    {
        PlayerPrefs.SetInt("totalcoins", 1234);
        scene.Send("Start");
        Assert.Equal("1234", scene.vehSel.Coins.text);
        // After Start, vehicle 1 is owned and on show with Play and Next. Buy and Prev are hidden
        // and the price is empty.
        Assert.Equal("coins: 1234 | price:  | scene:  | active: Veh_sel Veh1 Play Next price coins boostpopup camtrigger", scene.Show());
        // flightindex is set directly, and the following Update redraws for vehicle 16. The test
        // expects Buy, Prev and a price of 80000.
        scene.vehSel.flightindex = 16;
        scene.Send("Update");
        Assert.Equal("coins: 1234 | price: 80000 | scene:  | active: Veh_sel Veh16 Buy Prev price coins boostpopup camtrigger", scene.Show());
    }

    [Fact]
    public void NextAndPrev_MoveTheVehicleOnShowByOne()
    {
        scene.Send("Start");
        // Message names are matched case-sensitively, so this is "next" but "Prev" below.
        scene.Send("next");
        Assert.True(scene.vehSel.Vehs[1].activeSelf);
        Assert.Equal("5000", scene.vehSel.price.text);
        scene.Send("Prev");
        Assert.Equal(1, scene.vehSel.flightindex);
        Assert.True(scene.vehSel.Vehs[0].activeSelf);
        Assert.False(scene.vehSel.Vehs[1].activeSelf);
    }

    [Fact]
    public void Buyy_TakesThePriceAndReportsTheFirstPurchase_AndDoesNothingWhenCoinsAreShort()
    {
        // Vehicle 2 costs 5000, so 12000 - 5000 = 7000 remains. Vehicle 3 then stays locked, so
        // its price is above 7000.
        PlayerPrefs.SetInt("totalcoins", 12000);
        scene.Send("Start");
        scene.Send("next");
        scene.Send("Buyy");
        Assert.Equal(1, PlayerPrefs.GetInt("unlockedVeh2"));
        Assert.Equal("7000", scene.vehSel.Coins.text);
        Assert.True(scene.vehSel.Playbtn.activeSelf);
        // Only the first purchase is reported, as "achievement4" at 100.
        Assert.Equal("achievement4", Assert.Single(Social.Reports).Key);
        Assert.Equal(100.0, Social.Reports[0].Value);
        scene.Send("next");
        scene.Send("Buyy");
        Assert.Equal(0, PlayerPrefs.GetInt("unlockedVeh3"));
        Assert.Equal(7000, PlayerPrefs.GetInt("totalcoins"));
        Assert.True(scene.vehSel.BuyBtn.activeSelf);
    }

    [Fact]
    public void Buyy_AfterReopeningTheScreen_DoesNotReportTheAchievementAgain()
    {
        // 20000 - 5000 leaves 15000, enough for vehicle 3 after reopening. No second report
        // follows.
        PlayerPrefs.SetInt("totalcoins", 20000);
        scene.Send("Start");
        scene.Send("next");
        scene.Send("Buyy");
        scene.Send("Start");
        scene.Send("next");
        scene.Send("next");
        scene.Send("Buyy");
        Assert.Equal(1, PlayerPrefs.GetInt("unlockedVeh3"));
        Assert.Single(Social.Reports);
    }

    [Fact]
    public void Playy_LoadsLevelSelectionForAnOwnedVehicle_AndNothingForALockedOne()
    {
        // Vehicle 2 is owned and vehicle 3 is not, so Playy on vehicle 3 must load nothing.
        PlayerPrefs.SetInt("unlockedVeh2", 1);
        PlayerPrefs.SetFloat("SoundValue", 1f);
        scene.Send("Start");
        scene.Send("next");
        scene.Send("next");
        scene.Send("Playy");
        Assert.Null(Application.loadedLevelName);
        Assert.False(scene.vehSel.Loading_page.activeSelf);
        scene.Send("Prev");
        scene.Send("Playy");
        Assert.Equal(2, Veh_sel.Veh_number);
        Assert.Equal(2, PlayerPrefs.GetInt("SelectedVeh"));
        // The volume is expected to be 0 after Playy even though SoundValue is 1.
        Assert.Equal(0f, AudioListener.volume);
        Assert.True(scene.vehSel.Loading_page.activeSelf);
        Assert.Equal("LevelSelection", Application.loadedLevelName);
    }

    [Fact]
    public void Back_LoadsTheMenu()
    {
        scene.Send("Start");
        scene.Send("Back");
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void SceneLoad_LoadsTheThemePickedAtStart()
    {
        scene.Send("Start");
        scene.Send("SceneLoad");
        // Per the test, the expected level is "Theme" followed by vehSel.i + 1, e.g. 0 gives
        // "Theme1".
        Assert.Equal("Theme" + (scene.vehSel.i + 1), Application.loadedLevelName);
    }

    [Fact]
    public void Store_ShowsAndHidesTheStorePage()
    {
        scene.Send("Start");
        scene.Send("Store");
        Assert.True(scene.vehSel.StorePage.activeSelf);
        scene.Send("Store_Close");
        Assert.False(scene.vehSel.StorePage.activeSelf);
    }

    [Fact]
    public void StoreButtons_GrantNothingUnpaid_AndTheirProductWhenPaid()
    {
        scene.Send("Start");
        // Unpaid, neither button grants anything. Once paid, Btn1 adds 10000, the amount
        // ProductCoins gives coins10000.
        scene.Send("Btn1");
        scene.Send("Unlockalplanes");
        Assert.Equal("0", scene.vehSel.Coins.text);
        Assert.Equal(0, PlayerPrefs.GetInt("unlockedVeh2"));
        Billing.Paid = true;
        scene.Send("Btn1");
        Assert.Equal("10000", scene.vehSel.Coins.text);
        scene.Send("Unlockalplanes");
        // After the unlock-all purchase, every vehicle from 1 to 16 is checked by setting
        // flightindex, sending Update and expecting Play.
        for (int i = 1; i <= 16; i++)
        {
            scene.vehSel.flightindex = i;
            scene.Send("Update");
            Assert.True(scene.vehSel.Playbtn.activeSelf);
        }
    }

    [Fact]
    public void FreeCoins_AddsTheRewardOf1000()
    {
        // The rewarded video reports watched, so 500 + 1000 = 1500.
        PlayerPrefs.SetInt("totalcoins", 500);
        scene.Send("Start");
        scene.Send("FreeCoins");
        Assert.Equal("1500", scene.vehSel.Coins.text);
    }

    [Fact]
    public void Unlockevrythng_OnlyClicks()
    {
        scene.Send("Start");
        // Per the test, this button only plays the click, with no unlock and no coins.
        scene.Send("Unlockevrythng");
        Assert.True(scene.vehSel.btnz.isPlaying);
        Assert.Equal(0, PlayerPrefs.GetInt("unlockedVeh2"));
        Assert.Equal(0, PlayerPrefs.GetInt("totalcoins"));
    }

    [Fact]
    public void Boostpop_HidesThePopup()
    {
        // Sent without Start, yet the popup's own object is hidden.
        scene.Send("Boostpop");
        Assert.False(scene.boost.gameObject.activeSelf);
    }

    [Fact]
    public void OnTriggerEnter_TurnsTheCameraOnOnlyForAVehicle()
    {
        // A collider tagged "Player" leaves the camera off. One tagged "allVeh" turns it on.
        scene.Send("OnTriggerEnter Player");
        Assert.False(scene.camTrigger.Camz.activeSelf);
        scene.Send("OnTriggerEnter allVeh");
        Assert.True(scene.camTrigger.Camz.activeSelf);
    }
}
