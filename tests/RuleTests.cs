/*
 * Tests the game's rules end to end through the GameTest helpers. Each test seeds PlayerPrefs or
 * the stubbed social and store state, loads or opens a scene, clicks through it and then checks
 * visible objects, the Coins balance and any recorded outgoing calls. The seeding comes before the
 * scene is loaded so that the scene sees those values when it starts.
 */
using System;
using System.Linq;
using Analytics;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;
using Object = UnityEngine.Object;

// The rules the jobs rest on.
public class RuleTests : GameTest
{
    [Theory]
    [InlineData(0, 8, false)]
    [InlineData(0, 9, true)]
    [InlineData(0, 10, false)]
    [InlineData(2, 9, false)]
    public void TenSolvedLogosUnlockTheNextLevelAndOnlyTheWinReachingTenShowsThePopup(int level, int solvedBefore, bool popup)
    {
        // Marks games 0 to solvedBefore-1 of the level as solved. The win opened next is game 11,
        // which is not among them, so for example nine earlier solves plus this win make ten.
        for (int game = 0; game < solvedBefore; game++) PlayerPrefs.SetInt("logo_" + level + "_" + game, 1);
        Open("win", level, 11);
        // The popup appears only on the win that brings the count to exactly ten. With ten earlier
        // solves the win makes eleven, so no popup appears.
        Assert.Equal(popup, Shown("StayGo"));
        Host.Load("Select Level");
        // Lock2 is hidden only for level 0 with nine or more earlier solves. Nine solves in level
        // 2 leave it locked.
        Assert.Equal(level == 0 && solvedBefore >= 9, !Shown("Lock2"));
    }

    [Theory]
    [InlineData(0, 1)]
    [InlineData(2, 1)]
    [InlineData(3, 2)]
    [InlineData(4, 2)]
    [InlineData(5, 5)]
    [InlineData(6, 5)]
    [InlineData(7, 7)]
    [InlineData(8, 7)]
    [InlineData(9, 10)]
    [InlineData(20, 10)]
    public void FreeVideoCooldownGrowsWithTheVideosWatched(int freeCoinsStep, int minutes)
    {
        PlayerPrefs.SetInt("freeCoinsStep", freeCoinsStep);
        // Sets LastTime to now, so the countdown starts at the full cooldown for this step.
        PlayerPrefs.SetString("LastTime", DateTime.Now.ToString());
        Host.Load("settings");
        Click("Coins");
        // Allows five seconds of drift. For example, step 4 expects two minutes, so the countdown
        // must read 115 to 120 seconds. Step 20 shows the cooldown stays capped at ten minutes.
        Assert.InRange(SecondsLeft(), minutes * 60 - 5, minutes * 60);
    }

    [Theory]
    [InlineData(23, false)]
    [InlineData(25, true)]
    public void DailyGiftComesBackAfter24Hours(int hoursAgo, bool popup)
    {
        // The gift time lies 23 or 25 hours in the past, on either side of the 24-hour limit.
        PlayerPrefs.SetString(GiftTime, DateTime.Now.AddHours(-hoursAgo).ToString());
        Host.Load("main");
        Assert.Equal(popup, Shown("DailyGift"));
        // While the gift popup is up, clicking Play does not succeed.
        Assert.Equal(!popup, Program.Click("Play"));
    }

    [Theory]
    [InlineData(10)]
    [InlineData(12)]
    public void InvitesPayForTenFriendsAtMost(int friends)
    {
        FacebookUser.Friends = Enumerable.Range(1, friends).Select(i => "f" + i).ToList();
        Host.Load("settings");
        Click("Coins");
        Click("CoinsItem(Clone)#7");
        Press("Invite");
        // Twelve friends pay the same 600 coins as ten, so friends beyond ten add nothing.
        Assert.Equal(600, Coins);
    }

    [Theory]
    [InlineData(2, 10, "rain boots", true, 1)]
    [InlineData(2, 2, "toothbrush", false, 0.875)]
    [InlineData(1, 9, "red apple", false, 0.875)]
    [InlineData(0, 0, "apple", false, 1)]
    public void WinAnswerBreaksALongTwoWordAnswerAndShrinksARowLongerThan8(int level, int game, string answer, bool twoRows, float scale)
    {
        Open("win", level, game);
        // Slots hold the letters of the answer without its spaces.
        Assert.Equal(answer.Replace(" ", ""), Slots());
        float first = GameObject.Find("Slot0").transform.position.y;
        float last = GameObject.Find("Slot" + (answer.Length - 1)).transform.position.y;
        // A second row lies lower, so the last slot's y falls below the first's.
        Assert.Equal(twoRows, last < first);
        // For example, "rain boots" splits into two rows at full size, while "toothbrush" stays on
        // one row shrunk to 0.875.
        Assert.Equal(scale, GameObject.Find("Answer").transform.localScale.x);
    }

    [Fact]
    public void RemovingLettersNeverRemovesOneTheAnswerNeeds()
    {
        PlayerPrefs.SetInt("gamePoints", 10000);
        Open("game", 2, 6);
        string answer = Game.getGameName();
        // Clicks more times than there are extra letters, to show that surplus clicks remove
        // nothing.
        for (int i = 0; i < 14; i++) Click("RemoveLetter");
        Assert.Equal(answer.Replace(" ", "").OrderBy(c => c), Game.getPossibleLetters().OrderBy(c => c));
        // Each removal costs 40 coins, and only the 14 minus answer-length extra letters are
        // charged. A five-letter answer, for example, leaves 9640 coins.
        Assert.Equal(10000 - 40 * (14 - answer.Replace(" ", "").Length), Coins);
        Spell(answer);
        Assert.Equal("win", Host.CurrentScene);
    }

    [Theory]
    [InlineData("AddLetter")]
    [InlineData("RemoveLetter")]
    [InlineData("Skip")]
    public void HelpsWithoutEnoughCoinsOpenTheBuyMenuAndBlockTheGameUntilItCloses(string help)
    {
        // 39 coins is one short of the 40-coin price of a help.
        PlayerPrefs.SetInt("gamePoints", 39);
        Open("game", 0, 0);
        Click(help);
        Assert.True(Shown("BuyMenu"));
        Assert.Equal(3, Objects("BuyItem").Length + Objects("BuyItem(Clone)").Length);
        Assert.Equal(39, Coins);
        Click("Letter0");
        // While the buy menu is open, the click on the letter has no effect.
        Assert.True(Shown("Letter0"));
        Click("CloseBuy");
        Assert.False(Shown("BuyMenu"));
        Click("Letter0");
        Assert.False(Shown("Letter0"));
        Assert.Equal("game", Host.CurrentScene);
    }

    [Fact]
    public void StoreNeverPaysAndOnlyAPaidAnswerFromTestsAddsCoinsAndReportsThePurchase()
    {
        FacebookUser.Profile = Profile;
        Host.Load("settings");
        Click("Share");
        for (int pack = 1; pack <= 6; pack++)
        {
            Click("Coins");
            Click("CoinsItem(Clone)#" + pack);
        }
        // Each pack requests its own product id in order, but no coins arrive until the store
        // answers.
        Assert.Equal(Enumerable.Range(1, 6).Select(pack => "item" + pack), UnityPurchasing.Requested);
        Assert.Equal(0, Coins);

        // Simulates the store's paid answer for item1.
        Object.FindObjectOfType<Purchaser>().ProcessPurchase(new PurchaseEventArgs(new Product("item1")));
        Assert.Equal(400, Coins);
        Assert.Equal(1, PlayerPrefs.GetInt("no_ads"));
        var (name, parameters) = Flurry.Instance.events.Last();
        Assert.Equal("InApps 0 99", name);
        Assert.Equal(("Fairhaven", "North Province"), (parameters["City"], parameters["Region Name"]));
        Assert.Equal("0.99", OneSignal.Tags["inapp_purchase1"]);
        Assert.Contains("Event Fire", Output.ToString());
        // Player fields come from the profile set at the start of the test.
        var player = WWW.sent.Last(w => w.url.EndsWith("/sendData.php")).form.fields;
        Assert.Equal(("203.0.113.7", "ana@example.com", "Ana", "21", "en_GB"), (player["u_ip"], player["u_email"], player["u_name"], player["u_age"], player["u_locale"]));
        var offline = WWW.sent.Last(w => w.url.EndsWith("/setDataOffline.php")).form.fields;
        Assert.Equal(("Fairhaven", "SI", ", 0.99"), (offline["u_city"], offline["u_buyinapps"], offline["u_inapp"]));
    }
}
