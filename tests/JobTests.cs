using System;
using System.Linq;
using Analytics;
using Facebook.Unity;
using Facebook.Unity.Example;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;
using Object = UnityEngine.Object;

// One test a job: what a player does, from the start.
public class JobTests : GameTest
{
    [Fact]
    public void FirstLaunchGives400CoinsSoundOnAndCountsSessions()
    {
        // Volume starts at 0 so the check further down proves that the first launch turns sound on
        // itself.
        AudioListener.volume = 0;
        Host.Load("main");
        Assert.Equal(400, Coins);
        Assert.Equal("400", TextOf("Coins"));
        Assert.Equal(1, PlayerPrefs.GetInt("soundState"));
        Assert.Equal(1f, AudioListener.volume);
        Assert.Equal(1, sessionData.numSession);

        // The second load starts from 50 coins and ends with 50, so the 400-coin grant is made
        // only on the first launch.
        PlayerPrefs.SetInt("gamePoints", 50);
        Host.Load("main");
        Assert.Equal(50, Coins);
        Assert.Equal(2, sessionData.numSession);
        // After two loads sesNum is expected to be 3 while numSession is 2.
        Assert.Equal(3, PlayerPrefs.GetInt("sesNum"));
    }

    [Fact]
    public void MainMenuFitsTheCameraAndOpensLevelsAndSettings()
    {
        LoadMain();
        // With the stub screen 1280 pixels high, the menu is expected to set an orthographic size
        // of 1280 / 144, about 8.889, compared to three decimals.
        Assert.Equal(1280f / 144f, Camera.main.orthographicSize, 3);
        Click("Rank");
        Assert.Equal(1f, GameObject.Find("Rank").transform.localScale.x, 3);
        Click("Settings");
        Assert.Equal("settings", Host.CurrentScene);
        LoadMain();
        Click("Play");
        Assert.Equal("Select Level", Host.CurrentScene);
    }

    [Fact]
    public void DailyGiftBlocksTheMenuGives400CoinsAndCountsDown()
    {
        // Loads main directly instead of through LoadMain, so the gift time is unset and the daily
        // gift covers the menu.
        Host.Load("main");
        Assert.Equal("DAILY GIFT", TextOf("GiftTopText"));
        Assert.False(Program.Click("Play"));
        Press("OpenGift");
        // The 800 coins are the 400 from the first launch plus the 400 from the gift.
        Assert.Equal(800, Coins);
        Assert.Equal("+ 400 Coins", TextOf("CoinsGainMessageText"));
        Assert.Equal("+400 Coins", TextOf("GiftTopText"));
        Host.Wait(1);
        // Either value passes, because the one-second wait may or may not have crossed a second
        // boundary.
        Assert.Matches(@"^(24h : 00m : 00s|23h : 59m : 5\ds)$", TextOf("CounterText"));
        Press("CloseGift");
        // The wait gives the gift popup time to close before Play is clicked.
        Host.Wait(1);
        Assert.False(Shown("DailyGift"));
        Click("Play");
        Assert.Equal("Select Level", Host.CurrentScene);
    }

    [Theory]
    [InlineData("main", "Shop", "CloseShop", "Play", "Select Level")]
    [InlineData("main", "Shop", "exit", "Play", "Select Level")]
    [InlineData("Select Level", "Score", "exit", "Back", "main")]
    [InlineData("game", "Coins", "exit", "Back", "level")]
    [InlineData("settings", "Coins", "exit", "Back", "main")]
    public void CoinsShopLaysOutItsItemsAndBlocksTheSceneUntilClosed(string scene, string opener, string closer, string button, string next)
    {
        // Marks the gift as just taken so the daily gift does not cover main.
        PlayerPrefs.SetString(GiftTime, DateTime.Now.ToString());
        Host.Load(scene);
        Click(opener);
        var heights = Objects("CoinsItem(Clone)").Select(item => item.transform.position.y).ToArray();
        // All 8 shop items must sit at different heights, listed from top to bottom.
        Assert.Equal(8, heights.Distinct().Count());
        Assert.Equal(heights.OrderByDescending(y => y), heights);
        Assert.Equal("400", TextOf("Quantity0"));
        Assert.Equal("Watch a video", TextOf("Price7"));
        // The result is not asserted: while the shop is open this click must not leave the scene,
        // whether or not it finds anything to click.
        Program.Click(button);
        Assert.Equal(scene, Host.CurrentScene);
        Click(closer);
        Assert.False(Shown("CoinsShop"));
        Click(button);
        Assert.Equal(next, Host.CurrentScene);
    }

    [Fact]
    public void PackBoughtInTheGameShopIsUnpaidAndAPaidOneAddsCoinsAndStopsAds()
    {
        PlayerPrefs.SetInt("gamePoints", 400);
        Open("game", 0, 1);
        Click("Coins");
        // The pack is only requested from the store, so coins stay at 400 until the purchase is
        // processed.
        Click("CoinsItem(Clone)#3");
        Assert.Equal(new[] { "item3" }, UnityPurchasing.Requested);
        Assert.Equal(400, Coins);
        Assert.False(Shown("CoinsShop"));
        // Clicking a letter shows the shop no longer blocks the game.
        Click("Letter0");
        Assert.False(Shown("Letter0"));

        // Completing the purchase by hand adds the pack: 400 + 2500 = 2900.
        Object.FindObjectOfType<Purchaser>().ProcessPurchase(new PurchaseEventArgs(new Product("item3")));
        Assert.Equal("2900", TextOf("Coins"));
        Assert.Equal("+ 2500 Coins", TextOf("CoinsGainMessageText"));
        Click("Skip");
        Assert.Equal("win", Host.CurrentScene);
        // A paid pack is expected to stop ads, so skipping to the win screen shows no
        // interstitial.
        Assert.Equal(0, AppLovin.InterstitialsShown);
    }

    [Fact]
    public void InvitingThreeFriendsGives180CoinsAndSendsTheOfflineData()
    {
        LoadMain();
        // Three friends to invite, each worth 60 coins in the total below.
        FacebookUser.Friends = new[] { "f1", "f2", "f3" }.ToList();
        Click("Shop");
        Click("CoinsItem(Clone)#7");
        Assert.False(Program.Click("Play"));
        Press("Invite");
        // 400 starting coins + 180 for three invites = 580.
        Assert.Equal(580, Coins);
        Assert.Equal("580", TextOf("Coins"));
        Assert.Equal("SI", WWW.sent.Last(w => w.url.EndsWith("/setDataOffline.php")).form.fields["u_invitefriends"]);
        Press("CloseInvite");
        // After the invite popup closes, 4.1 seconds is long enough for it to go and for the final
        // popup to appear.
        Host.Wait(4.1f);
        Assert.False(Shown("InvitePopup"));
        Assert.Equal("+180 Coins", TextOf("NewCoins"));
        Click("ClosePopupFinal");
        Host.Wait(1);
        Assert.False(Shown("InviteFinal"));
        Click("Play");
        Assert.Equal("Select Level", Host.CurrentScene);
    }

    [Fact]
    public void VideoGives80CoinsThenWaitsOutTheCooldown()
    {
        LoadMain();
        // A last video an hour ago puts the free video out of its cooldown.
        PlayerPrefs.SetString("LastTime", DateTime.Now.AddHours(-1).ToString());
        Click("Shop");
        Assert.False(Shown("CoinsGainPopUp"));
        Click("CoinsItem(Clone)#8");
        // 400 + 80 for the video = 480.
        Assert.Equal(480, Coins);
        Assert.Equal("+ 80 Coins", TextOf("CoinsGainMessageText"));
        Assert.Equal(1, PlayerPrefs.GetInt("freeCoinsStep"));
        Assert.False(Shown("CoinsShop"));
        Click("Shop");
        // A cooldown of about a minute has just started; the range allows for the seconds that
        // pass while the shop opens.
        Assert.InRange(SecondsLeft(), 55, 60);
        Assert.False(Program.Click("CoinsItem(Clone)#8"));
    }

    [Fact]
    public void LevelListShowsCountsLocksAndCoins()
    {
        // Three logos of level 0 and one of level 1 are solved, giving the counts 3/12, 1/12 and
        // 0/12 in list order.
        foreach (var key in new[] { "logo_0_0", "logo_0_1", "logo_0_2", "logo_1_0" }) PlayerPrefs.SetInt(key, 1);
        PlayerPrefs.SetInt("unlocked-level-2", 2);
        PlayerPrefs.SetInt("gamePoints", 120);
        Host.Load("Select Level");
        var counts = Object.FindObjectsOfType(typeof(UnityEngine.UI.Text)).Cast<UnityEngine.UI.Text>().Where(t => t.name == "Count").Select(t => t.text);
        Assert.Equal(new[] { "3/12", "1/12", "0/12" }, counts);
        Assert.True(Shown("Lock2"));
        Assert.False(Shown("Lock3"));
        Assert.Equal("120", TextOf("Score"));
    }

    [Fact]
    public void LockedLevelCosts50CoinsOrOpensTheShopWhenShort()
    {
        // 90 coins covers one 50-coin unlock but not two.
        PlayerPrefs.SetInt("gamePoints", 90);
        Host.Load("Select Level");
        Press("Level2");
        Assert.Contains("level 2 for 50 coins", TextOf("ConfirmPopUpController"));
        // The open confirm popup must block other level buttons.
        Assert.False(Host.Press("Level1"));
        Click("No");
        Assert.False(Shown("ConfirmPopUp"));
        Press("Level3");
        Assert.Contains("level 3 for 50 coins", TextOf("ConfirmPopUpController"));
        Click("No");
        Click("Lock2");
        Assert.Contains("level 2 for 50 coins", TextOf("ConfirmPopUpController"));
        // 90 − 50 = 40.
        Click("Yes");
        Assert.Equal(40, Coins);
        Assert.False(Shown("Lock2"));

        // With 40 coins, less than the 50 needed, Yes opens the shop and the balance is unchanged.
        Press("Level3");
        Click("Yes");
        Assert.True(Shown("CoinsShop"));
        Assert.Equal(40, Coins);
        Click("exit");
        Click("Lock3");
        Assert.True(Shown("CoinsShop"));
        Click("exit");
        Press("Level2");
        Assert.Equal("level", Host.CurrentScene);
        // Levels are counted from 0 in PlayerPrefs, so Level2 stores levelId 1.
        Assert.Equal(1, PlayerPrefs.GetInt("levelId"));
    }

    [Fact]
    public void LogoGridShowsTheChosenLevelsSolvedLogosAndBackButtonsLeadHome()
    {
        // logo_1_2 is game 2 of level 1, which the grid shows as Logo3; logo_0_5 belongs to
        // another level and must not appear as solved.
        PlayerPrefs.SetInt("logo_1_2", 1);
        PlayerPrefs.SetInt("logo_0_5", 1);
        PlayerPrefs.SetInt("unlocked-level-1", 1);
        Host.Load("Select Level");
        Press("Level2");
        Assert.Equal(new[] { "Logo3" }, Objects("Solved").Select(solved => solved.transform.parent.gameObject.name));
        // The other 11 of the level's 12 logos show as unknown.
        Assert.Equal(11, Objects("Unknown").Length);
        Press("Logo3");
        Assert.Equal("game", Host.CurrentScene);
        Assert.Equal("15", GameObject.Find("Logo").GetComponent<SpriteRenderer>().sprite.name);
        // Each Back press climbs one step: game, level, Select Level, main.
        Click("Back");
        Assert.Equal("level", Host.CurrentScene);
        Click("Back");
        Assert.Equal("Select Level", Host.CurrentScene);
        Click("Back");
        Assert.Equal("main", Host.CurrentScene);
    }

    [Fact]
    public void TappingTheRightLettersSolvesTheLogo()
    {
        PlayerPrefs.SetInt("gamePoints", 400);
        Open("game", 1, 2);
        Assert.Equal("400", TextOf("Coins"));
        string answer = Game.getGameName();
        // The reversed answer fills every slot but must not win.
        string wrong = new string(answer.Reverse().ToArray());
        Spell(wrong);
        Assert.Equal(wrong, Slots());
        Assert.Equal("game", Host.CurrentScene);
        // Clicking a filled slot empties it.
        for (int i = 0; i < answer.Length; i++) Click("Slot" + i);
        Assert.Equal(new string('_', answer.Length), Slots());
        Spell(answer);
        Assert.Equal("win", Host.CurrentScene);
    }

    [Fact]
    public void HelpsRevealRemoveAndSkipForTheirPrice()
    {
        PlayerPrefs.SetInt("gamePoints", 400);
        Open("game", 0, 1);
        Click("AddLetter");
        // Revealing a letter costs 60: 400 − 60 = 340.
        Assert.Equal("b_____", Slots());
        Assert.Equal(340, Coins);
        Assert.Equal("340", TextOf("Coins"));
        Click("RemoveLetter");
        // Removing letters costs 40 (340 − 40 = 300) and leaves 13 offered tiles.
        Assert.Equal(13, Game.getPossibleLetters().Length);
        Assert.Equal(300, Coins);
        Click("Skip");
        Assert.Equal("win", Host.CurrentScene);
        // Skipping costs 150: 300 − 150 = 150.
        Assert.Equal(150, Coins);
    }

    [Fact]
    public void AskingFriendsSharesThisLogoOnceSignedIn()
    {
        Open("game", 1, 2);
        Click("AskFriends");
        // Without a signed-in profile, asking friends shares nothing.
        Assert.Empty(FB.Shared);
        FacebookUser.Profile = Profile;
        Click("AskFriends");
        Assert.Equal(new[] { Utils.serverURL + "/mobile/?id=15" }, FB.Shared);
        Assert.Contains("post_id", PlayerPrefs.GetString("log"));
    }

    [Fact]
    public void WinScreenShowsTheAnswerMarksTheLogoShowsAnAdAndTheUnlockedPopup()
    {
        // Games 0 to 8 of level 0 are solved, so winning game 9 completes the run that unlocks
        // level 2.
        for (int game = 0; game < 9; game++) PlayerPrefs.SetInt("logo_0_" + game, 1);
        Open("win", 0, 9);
        Assert.Equal("10", GameObject.Find("Logo").GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("icecream", Slots());
        Assert.Equal(1, PlayerPrefs.GetInt("logo_0_9"));
        // last_level is level × 12 + game + 1, so level 0, game 9 gives 10.
        Assert.Equal(10, PlayerPrefs.GetInt("last_level"));
        Assert.Equal(1, AppLovin.InterstitialsShown);
        Assert.Equal("Level 2\nUnlocked", TextOf("Message"));
        var letter = GameObject.Find("Slot0").transform;
        float scale = letter.localScale.x;
        // The answer's letters animate, so their scale changes within a tenth of a second.
        Host.Wait(0.1f);
        Assert.NotEqual(scale, letter.localScale.x);
        Click("Stay");
        Assert.False(Shown("StayGo"));
        Assert.Equal("win", Host.CurrentScene);

        // Unmarking the logo makes the unlocked popup appear again on reload, so Go can be tested.
        PlayerPrefs.SetInt("logo_0_9", 0);
        Host.Load("win");
        Click("Go");
        Assert.Equal("level", Host.CurrentScene);
        Assert.Equal(1, PlayerPrefs.GetInt("levelId"));
    }

    [Fact]
    public void SettingsTurnSoundOffShareRateOpenTheSiteAndResetProgress()
    {
        PlayerPrefs.SetInt("logo_0_3", 1);
        PlayerPrefs.SetInt("unlocked-level-1", 1);
        PlayerPrefs.SetInt("gamePoints", 70);
        FacebookUser.Profile = Profile;
        Host.Load("settings");
        Assert.True(Shown("On"));
        Click("Sound");
        Assert.Equal(0, PlayerPrefs.GetInt("soundState"));
        Assert.Equal(0f, AudioListener.volume);
        Assert.True(Shown("Off"));
        Assert.False(Shown("On"));
        Click("Share");
        Assert.Equal(new[] { Utils.googleURL }, FB.Shared);
        Click("RateUs");
        Assert.Contains("OpenURL " + Utils.googleURL, Output.ToString());
        Click("Website");
        Assert.Contains("OpenURL " + Utils.serverURL, Output.ToString());
        Click("Reset");
        Assert.Equal(0, PlayerPrefs.GetInt("logo_0_3"));
        Assert.Equal(0, PlayerPrefs.GetInt("unlocked-level-1"));
        // Reset clears logos and unlocks but keeps the 70 coins.
        Assert.Equal(70, Coins);
    }

    [Fact]
    public void StartUpInitialisesTheServicesAndLogsTheMilestoneAfterLogo25()
    {
        // Level 2, game 0 gives last_level 2 × 12 + 0 + 1 = 25, the milestone checked below.
        Open("win", 2, 0);
        Assert.Equal(25, PlayerPrefs.GetInt("last_level"));
        LoadMain();
        Assert.True(FB.IsInitialized);
        Assert.Equal("YOUR_ONESIGNAL_APP_ID", OneSignal.AppId);
        Assert.Equal(1, Flurry.Instance.sessions);
        Assert.DoesNotContain("lastLevel Min 25", FB.LoggedEvents);
        // The milestone event is logged only after a delay, so it appears after two seconds and
        // not at load.
        Host.Wait(2);
        Assert.Contains("lastLevel Min 25", FB.LoggedEvents);
    }

    [Fact]
    public void FacebookExampleMenusRefreshLogLinkAndPayUnpaid()
    {
        Host.Load("facebook menus");
        Gui("Refresh Access Token");
        Gui("Log FB App Event");
        Gui("Get App Link");
        Gui("Call Pay");
        // Each menu's result is logged in click order; without a login, refreshing the token fails
        // and the unpaid pay call ends in an error.
        Assert.Equal(new[] { "Error: not logged in", "You may see results showing up at https://www.facebook.com/analytics/" + FB.AppId, "Success {\"url\":\"\"}", "Error: payment not made" }, LogView.Logs);
        Assert.Equal(new[] { "fb_mobile_achievement_unlocked" }, FB.LoggedEvents);
        Assert.Equal("Logged FB.AppEvent", GameObject.Find("AppEvents").GetComponent<MenuBase>().Status);
        Assert.Equal("Error: payment not made", GameObject.Find("Pay").GetComponent<MenuBase>().Status);
    }

    [Fact]
    public void HelpersMoveThePromoPanelCloseTheShortOfCoinsNoteAndOrderTheLabels()
    {
        LoadMain();
        Press("MoreGames");
        Assert.Equal(-4f, GameObject.Find("PromoPanel").transform.position.y);
        PlayerPrefs.SetInt("gamePoints", 0);
        // With 0 coins, Skip cannot be paid for and shows the NotEnough note.
        Open("game", 0, 0);
        Click("Skip");
        Press("NotEnough");
        Assert.False(Shown("NotEnough"));
        Assert.True(Shown("BuyMenu"));
        Host.Load("settings");
        // Every settings label is expected on sorting order 3.
        Assert.All(new[] { "Title", "Sound", "Share", "RateUs", "Reset" }, name => Assert.Equal(3, GameObject.Find(name).GetComponent<Renderer>().sortingOrder));
    }
}
