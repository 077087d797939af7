/*
 * Builds every scene in code. Register maps each scene name to a builder method. Each builder
 * calls Begin first, then creates GameObjects with the small helpers and adds game components. Put
 * and Set fill those components' public fields by name through reflection. The static fields carry
 * objects between helpers within one build: Begin sets click, and Services sets face and invite.
 * Shop reads face and invite, so every builder calls Services before Shop.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

// The scenes the game loads by name, built in code with the project's classes wired as the inspector would.
public static class Scenes
{
    /// <summary>
    /// Points each GeoData at a geo.json file in the program's base directory, replacing its
    /// default lookup address.
    /// </summary>
    static readonly string geoUrl = "file://" + Path.Combine(AppContext.BaseDirectory, "geo.json");
    /// <summary>
    /// packs and prices are matched by index, eight entries each, one per copy of the shop item;
    /// index 6 and 7 are the invite and video entries.
    /// </summary>
    static readonly string[] packs = { "400", "1000", "2500", "7000", "15000", "35000", "60 a friend", "80" };
    static readonly string[] prices = { "0.99 USD", "1.99 USD", "4.99 USD", "9.99 USD", "19.99 USD", "39.99 USD", "Invite friends", "Watch a video" };
    /// <summary>
    /// Set by Services and read later by Shop and by the Invite button's lambda, which reads the
    /// field when clicked.
    /// </summary>
    static FacebookController face;
    static Disbalepop invite;
    /// <summary>
    /// Set by Begin for each scene; every Put that fills a soundClick field passes this source.
    /// </summary>
    static AudioSource click;

    /// <summary>
    /// The names must match the strings passed to Host.Load and the game's own LoadLevel calls,
    /// such as "win" in GameController.
    /// </summary>
    public static void Register()
    {
        Host.Register("main", MainMenu);
        Host.Register("Select Level", SelectLevel);
        Host.Register("level", Level);
        Host.Register("game", Game);
        Host.Register("win", Win);
        Host.Register("settings", Settings);
        Host.Register("facebook menus", FacebookMenus);
    }

    // main: menu buttons, daily gift, promos, coins shop and the start-up services.
    static void MainMenu()
    {
        Begin();
        Camera.main.gameObject.AddComponent<CameraController>().width = 10;
        var gm = Obj("GameManager");
        // AddComponent(Type) is used so the four manager components can be added from one array.
        foreach (var t in new[] { typeof(scoreController), typeof(sessionData), typeof(SoundController), typeof(OneSignalController) }) gm.AddComponent(t);
        // The bar's score object is handed to Services so invite rewards write into that text; the
        // returned Purchaser becomes the daily gift's inAppControl.
        var purchaser = Services(Bar("Guess the logo").score);
        var play = Tap("Play", null, 0, 1);
        Put<ClickOnPlay>(play, "button soundClick", play, click);
        var playAnim = play.AddComponent<PlayButtonAnimation>();
        // Anim takes name and end-event pairs: "ButtonDown" ends with "PlayAnimationUp", and
        // "ButtonUp" has no end event.
        Anim(play, "ButtonDown", "PlayAnimationUp", "ButtonUp", null);
        var settings = Tap("Settings", null, -2, -2, true);
        Put<ClickOnSettings>(settings, "button soundClick", settings, click);
        var rank = Tap("Rank", null, 0, -2, true);
        rank.AddComponent<ClickOnRank>().button = rank;
        var shopButton = Tap("Shop", null, 2, -2, true);
        shopButton.AddComponent<switchCollider>();
        gm.AddComponent<MainController>().shopButton = shopButton;
        var shop = Shop(null, out var exit);
        // Shared by three Put calls, so each value list must start with shopButton, play, rank,
        // settings, shop in that order.
        const string buttons = "shopButton playButton rankButton settingsButton coinsShop";
        Put<ClickOnShop>(shopButton, buttons + " soundClick", shopButton, play, rank, settings, shop, click);
        Put<ClickOnExitShopMain>(exit, buttons + " soundClick exitButton", shopButton, play, rank, settings, shop, click, exit);
        var closeShop = Tap("CloseShop", shop, 0, -6);
        Put<exitCoinsShop>(closeShop, buttons + " exitButton", shopButton, play, rank, settings, shop, closeShop);
        var promo = Obj("PromoPanel", null, true, 0, -8);
        var realOrFake = Tap("RealOrFake", promo, -2, -8);
        realOrFake.AddComponent<OpenUrl>().url = "https://games.example/real-or-fake";
        var youtubers = Tap("Youtubers", promo, 2, -8);
        youtubers.AddComponent<OpenUrl>().url = "https://games.example/youtubers";
        var more = Btn("MoreGames", null);
        var mover = more.gameObject.AddComponent<MovePanel>();
        mover.panel = promo;
        // MoreGames moves the promo panel by (0, -4) through MovePanel.
        more.onClick.AddListener(() => mover.move(new Vector2(0, -4)));
        var ui = Obj("UIController");
        var containers = Put<ContainersController>(ui, "play setting shop realOrFake youtubers", play, settings, shopButton, realOrFake, youtubers);
        // The gift popup starts inactive; containers.dailyGiftPopup is how it is shown.
        var gift = Obj("DailyGift", null, false);
        containers.dailyGiftPopup = gift;
        gift.AddComponent<DisableGameObject>();
        Anim(gift, "GiftEntry", null, "GiftExit", "DisableThis");
        var daily = ui.AddComponent<DailyGiftController>();
        // One action serves both Collect and CloseGift: it hides the gift, stops the gift
        // controller, then replays the Play button animation.
        UnityAction close = () => { containers.UIGift(false); daily.OnGiftStop(); playAnim.PlayAnimation(); };
        var counter = Obj("Counter", gift);
        // Set is used here instead of Put because daily already exists and its OnGiftButtonPress
        // is needed first as the OpenGift listener; twelve names match twelve values in order.
        Set(daily, "m_uiController inAppControl m_giftTopText m_counterObject m_counterText m_giftImageClose m_giftImageOpen m_botTapText m_botText m_giftButton m_giftExit m_giftStars",
            containers, purchaser, UIText("GiftTopText", gift, ""), counter, UIText("CounterText", counter, ""),
            Btn("OpenGift", gift, daily.OnGiftButtonPress).gameObject, Obj("GiftOpen", gift), UIText("TapText", gift, "Tap the gift").gameObject,
            UIText("NextGiftText", gift, "Next gift in").gameObject, Btn("Collect", gift, close).gameObject, Btn("CloseGift", gift, close).gameObject,
            Obj("Stars", gift).AddComponent<ParticleSystem>());
    }

    // Select Level: three level buttons with locks and counts, the unlock popup, the coins shop under "Shop".
    static void SelectLevel()
    {
        // Begin returns the EventSystem object, which the popups and level buttons receive.
        var eventSystem = Begin();
        var score = UIText("Score", null, "");
        // The collider lets the score be tapped, and it puts the score among the colliders
        // gathered below.
        score.gameObject.AddComponent<BoxCollider2D>();
        // A null coin text leaves InviteFriendsController.text null in this scene.
        Services(null);
        var shop = Shop(Obj("Shop"), out var exit);
        var confirm = Obj("ConfirmPopUp", Obj("popup"), false);
        var popupController = Obj("ConfirmPopUpController", confirm).AddComponent<confirmPopUpController>();
        popupController.confirmPopUpMessage = Text(popupController.gameObject, "");
        var yes = Tap("Yes", confirm, -1, -1);
        // The 50 passed as coinsToBuyLevel matches the "50 coins" price label on each lock.
        Put<confirmPopUpPressedYes>(yes, "soundClick confirmPopup popupController button coinsToBuyLevel shop eventSystem", click, confirm, popupController, yes, 50, shop, eventSystem);
        var no = Tap("No", confirm, 1, -1);
        Put<confirmPopUpPressedNo>(no, "soundClick button confirmPopup eventSystem", click, no, confirm, eventSystem);
        var content = Obj("Content");
        content.AddComponent<SwipeController>();
        Put<SelectLevelController>(Obj("SelectLevelController"), "content score", content, score);
        for (int i = 0; i < 3; i++)
        {
            // A copy per iteration, so each listener sees its own level (0, 1, 2) and not the loop
            // variable's final value 3.
            int level = i;
            // y = 3 - 2i places the buttons at 3, 1 and -1.
            var button = Obj("Level" + (i + 1), content, true, 0, 3 - 2 * i);
            var toLevel = Put<ClickOnButtonToLevel>(button, "soundClick eventSystem", click, eventSystem);
            button.AddComponent<Button>().onClick.AddListener(() => toLevel.click(level));
            Obj("Frame", button);
            // The Title child shows "Level", and its Number child shows i + 1; that TextMesh
            // becomes the lock's levelNumber.
            var number = Text(Obj("Number", Text(Obj("Title", button), "Level").gameObject), "" + (i + 1));
            UIText("Count", button, "");
            // Lock1 to Lock3 get BoxCollider2D from Tap and are found again by name below.
            Put<manageCoinsLevelCollider>(Tap("Lock" + (i + 1), button), "coinsShop confirmPopUp levelNumber popUpController", shop, confirm, number, popupController);
            Obj("Chain", button);
            Text(Obj("Price", button), "50 coins");
        }
        var back = Tap("Back", null, -3, 6);
        back.AddComponent<onClickBack>();
        Obj("Backsound").AddComponent<AudioSource>();
        // GameObject.Find only finds active objects, and the locks are active here; the array
        // holds five colliders in the order back, score, Lock1, Lock2, Lock3.
        var colliders = new[] { back, score.gameObject }.Concat(Enumerable.Range(1, 3).Select(i => GameObject.Find("Lock" + i))).Select(g => g.GetComponent<BoxCollider2D>()).ToArray();
        Put<ClickOnScore>(score.gameObject, "soundClick colliders eventSystem", click, colliders, eventSystem);
        Put<ExitSelectLevelCoinsShop>(exit, "soundClick coinsShop exitButton eventSystem colliders", click, shop, exit, eventSystem, colliders);
    }

    // level: the 12 logos of the chosen level.
    static void Level()
    {
        Begin();
        var manager = Obj("SelectLogoController");
        var toGame = manager.AddComponent<ClickOnLogo>();
        toGame.soundClick = click;
        // Twelve logos make one level, which matches GameController's logo number 12 * levelId +
        // gameId + 1.
        var logos = new GameObject[12];
        var grid = Obj("Logos");
        for (int i = 0; i < 12; i++)
        {
            int game = i;
            // A 3-column grid: x = i % 3 * 2 - 2 gives -2, 0, 2, and y = 4 - i / 3 * 2 gives rows
            // 4, 2, 0, -2. For example, i = 7 gives (0, 0).
            logos[i] = Obj("Logo" + (i + 1), grid, true, i % 3 * 2 - 2, 4 - i / 3 * 2);
            logos[i].AddComponent<Button>().onClick.AddListener(() => toGame.goToGame(game));
            Obj("Frame", logos[i]);
            Text(Obj("Solved", logos[i]), "solved");
            Text(Obj("Unknown", logos[i]), "?");
        }
        manager.AddComponent<selectLogoController>().logos = logos;
        Tap("Back", null, -3, 6).AddComponent<ClickOnBackLevel>();
        Obj("Backsound").AddComponent<AudioSource>();
    }

    // game: the logo, answer slots, offered letters, helps, buy menu, coin counter and coins shop.
    static void Game()
    {
        Begin();
        var names = Obj("NameController").AddComponent<NameController>();
        var game = Obj("GameController").AddComponent<GameController>();
        var bar = Bar("Guess the logo");
        bar.score.AddComponent<BoxCollider2D>();
        var answer = Obj("Answer");
        var letters = Obj("Letters");
        // Sixteen tappable slots 0.6 apart, from -4.5 to 4.5. GameController centres them using
        // the spacing of the first two, so it needs at least two slots.
        var slots = Enumerable.Range(0, 16).Select(i => Letters("Slot" + i, answer, true, i * 0.6f - 4.5f, -1)).ToArray();
        // Fourteen offered letters in two rows of seven: x runs from -3 to 3, and y is -3 for ids
        // 0–6 and -4 for ids 7–13.
        var offered = Enumerable.Range(0, 14).Select(i => Letters("Letter" + i, letters, true, i % 7 - 3, -3 - i / 7)).ToArray();
        // Each id equals the array index GameController uses for answerLetters and
        // possibleLetters.
        for (int i = 0; i < slots.Length; i++) Put<ClickOnAnswerLetter>(slots[i], "gameController id", game, i);
        for (int i = 0; i < offered.Length; i++) Put<ClickOnLetter>(offered[i], "gameController id", game, i);
        var buy = Obj("BuyMenu", null, false);
        Put<Buymenu>(buy, "item itemsNb textShop textMoreHints", Text(Obj("BuyItem", Obj("BuyItems", buy), true, 0, 2), "Coins in the shop").gameObject, 3, "Shop", "More hints");
        // The NotEnough button hides itself through its own Disable component when clicked.
        var notEnough = Btn("NotEnough", buy).gameObject.AddComponent<Disable>();
        notEnough.coins = UIText("NotEnoughText", notEnough.gameObject, "Not enough coins");
        notEnough.GetComponent<Button>().onClick.AddListener(notEnough.disableIteam);
        Tap("CloseBuy", buy, 3, 4).AddComponent<ClickCloseBuy>().buymenu = buy;
        // The three helps cost 60, 40 and 150 at x = -3, 0 and 3; GameController reads these costs
        // back through PointsCost when it charges coins.
        Set(game, "nameController logo answerLetters possibleLetters bar helpAddCorrect helpRemoveIncorrect helpSkip",
            names, Obj("Logo", null, true, 0, 2).AddComponent<SpriteRenderer>(), slots, offered, bar,
            Help<ClickHelpAddCorrect>("AddLetter", game, 60, buy, -3), Help<ClickHelpRemoveIncorrect>("RemoveLetter", game, 40, buy, 0), Help<ClickOnSkip>("Skip", game, 150, buy, 3));
        Tap("AskFriends", null, 3, 2).AddComponent<ClickOnFacebook>().gameController = game;
        // The back button gets its own Backsound source instead of the shared click sound.
        Put<ClickOnBack>(Tap("Back", null, -3, 6), "soundClick gameController", Obj("Backsound").AddComponent<AudioSource>(), game);
        // This call comes after Bar so invite rewards update bar.score, and before Shop, which
        // needs face and invite.
        Services(bar.score);
        var shop = Shop(null, out var exit);
        Put<ClickOnScoreGame>(bar.score, "soundClick coinsShop gameController", click, shop, game);
        // An empty collider array is passed because the game scene hands its GameController to the
        // exit instead.
        Put<ExitSelectLevelCoinsShop>(exit, "soundClick coinsShop exitButton gameController colliders", click, shop, exit, game, new BoxCollider2D[0]);
    }

    // win: the solved logo and answer, the ad, the level-unlocked popup and the way back to the levels.
    static void Win()
    {
        Begin();
        var names = Obj("NameController").AddComponent<NameController>();
        var win = Obj("WinController").AddComponent<WinController>();
        var ads = Obj("Ads");
        ads.AddComponent<FBInterstitialController>();
        var answer = Obj("Answer", null, true, 0, -1);
        // Sixteen display-only slots 0.6 apart, starting at x = -2.4, without colliders.
        var slots = Enumerable.Range(0, 16).Select(i => Letters("Slot" + i, answer, false, i * 0.6f - 2.4f, -1)).ToArray();
        var staygo = Obj("StayGo", null, false);
        staygo.AddComponent<stayGoController>().messageText = Text(Obj("Message", staygo), "");
        Tap("Stay", staygo, -1, -2).AddComponent<ClickOnStay>().staygo = staygo;
        Tap("Go", staygo, 1, -2).AddComponent<ClickOnGo>();
        Set(win, "nameController spriteRd staygo lettersAnswer answersObject lastlevel soundCongratulations adController",
            names, Obj("Logo", null, true, 0, 2).AddComponent<SpriteRenderer>(), staygo, slots, answer, 2,
            Obj("Congratulations").AddComponent<AudioSource>(), ads.AddComponent<AdmobController>());
        Tap("Back", null, -3, 6).AddComponent<ClickOnBackLevel>();
        Obj("Backsound").AddComponent<AudioSource>();
    }

    // settings: sound, share, rate us, reset, a link, the coin counter with the coins shop.
    static void Settings()
    {
        Begin();
        var bar = Bar("Settings");
        bar.score.AddComponent<BoxCollider2D>();
        Services(bar.score);
        var shop = Shop(null, out var exit);
        var sound = Tap("Sound", null, 0, 3);
        Put<onClickSound>(sound, "soundOn soundOff soundClick", Obj("On", sound), Obj("Off", sound), click);
        var share = Tap("Share", null, 0, 1);
        Put<ClickOnShare>(share, "alpha soundClick", Obj("Alpha", share, false), click);
        var rate = Tap("RateUs", null, 0, -1);
        Put<ClickOnRateUs>(rate, "alpha soundClick", Obj("Alpha", rate, false), click);
        var reset = Tap("Reset", null, 0, -3);
        Put<ClickOnReset>(reset, "alpha soundClick", Obj("Alpha", reset, false), click);
        var site = Tap("Website", null, 0, -5);
        site.AddComponent<OpenUrl>().url = Utils.serverURL;
        // The title TextMesh comes from the bar, while the other labels are added to the buttons
        // themselves.
        Put<settingsController>(Obj("SettingsController"), "title soundLabel shareLabel rateUsLabel restartLabel", bar.title.GetComponent<TextMesh>(),
            Text(sound, "Sound"), Text(share, "Share"), Text(rate, "Rate us"), Text(reset, "Reset progress"));
        var back = Tap("Back", null, -3, 6);
        back.AddComponent<onClickBack>();
        Obj("Backsound").AddComponent<AudioSource>();
        // All seven objects have a BoxCollider2D: Tap adds one to the first six, and bar.score got
        // one above; the order is fixed by this array.
        var colliders = new[] { sound, share, rate, reset, site, back, bar.score }.Select(g => g.GetComponent<BoxCollider2D>()).ToArray();
        Put<ClickOnScoreSettings>(bar.score, "soundClick coinsShop colliders", click, shop, colliders);
        Put<ClickOnExitShopSettings>(exit, "soundClick coinsShop exitButton colliders", click, shop, exit, colliders);
    }

    // facebook menus: the Facebook SDK example menus, drawn with OnGUI (use `gui LABEL`).
    static void FacebookMenus()
    {
        Begin();
        // Each menu type is resolved by name from the assembly called Game.
        foreach (var menu in new[] { "AccessTokenMenu", "AppEvents", "AppLinks", "Pay" })
            Obj(menu).AddComponent(Type.GetType("Facebook.Unity.Example." + menu + ", Game"));
    }

    /// <summary>
    /// Called first in every builder, so click is set before any Put uses it; the returned
    /// EventSystem object is used only by SelectLevel.
    /// </summary>
    static GameObject Begin()
    {
        Obj("Main Camera").AddComponent<Camera>();
        click = Obj("ClickSound").AddComponent<AudioSource>();
        return Obj("EventSystem");
    }

    // The two services' objects, the invite popups and CoinsGainPopUp, in every scene with a shop.
    static Purchaser Services(GameObject coinsText)
    {
        // Eight service components share one object.
        var store = Obj("Purchaser");
        foreach (var t in new[] { typeof(Purchaser), typeof(Login), typeof(StartUp), typeof(FlurryControlTotal), typeof(FireController), typeof(SendToServer), typeof(GeoData), typeof(sendDataOffline) }) store.AddComponent(t);
        store.GetComponent<GeoData>().url = geoUrl;
        var fb = Obj("FacebookController");
        foreach (var t in new[] { typeof(FacebookController), typeof(ControllerColliders), typeof(InviteFriendsController), typeof(GeoData), typeof(sendDataOffline), typeof(SendToServer) }) fb.AddComponent(t);
        // GeoData is added to both objects, and both are pointed at the local file.
        fb.GetComponent<GeoData>().url = geoUrl;
        // Each call replaces face, so Shop always gets the controller built most recently.
        face = fb.GetComponent<FacebookController>();
        var friends = face.inviteControl = fb.GetComponent<InviteFriendsController>();
        // With no coin text, the invite controller has no text to update.
        friends.text = coinsText == null ? null : coinsText.GetComponent<TextMesh>();
        var popup = Obj("InvitePopup", null, false);
        invite = popup.AddComponent<Disbalepop>();
        // "entryIF" has no end event, and "exitIF" ends by calling "DisableElement".
        Anim(popup, "entryIF", null, "exitIF", "DisableElement");
        var closer = Put<closePopupIF>(popup, "popu colliderControl", invite, fb.GetComponent<ControllerColliders>());
        UIText("InviteText", popup, "Invite friends: 60 coins for each");
        Btn("Invite", popup, () => face.LogIn("invite"));
        Btn("CloseInvite", popup, closer.close);
        var final = friends.popupFinal = Obj("InviteFinal", null, false);
        final.AddComponent<DisablePopUp>();
        Anim(final, "entry", null, "exit", "DisableThisPopUp");
        friends.newCoins = UIText("NewCoins", final, "");
        Tap("ClosePopupFinal", final).AddComponent<ColsePopupIFResp>().popu = final;
        var gain = Obj("CoinsGainPopUp", null, false);
        // A single clip, "entry", with no end event.
        Anim(gain, "entry", null);
        UIText("CoinsGainMessageText", gain, "");
        return store.GetComponent<Purchaser>();
    }

    // The coins shop: an inactive item that coinsShopController copies 8 times (6 packs, invite, video), and its exit.
    static GameObject Shop(GameObject parent, out GameObject exit)
    {
        var shop = Obj("CoinsShop", parent, false);
        // The template item starts inactive at (0, 4) under Items.
        var item = Obj("CoinsItem", Obj("Items", shop), false, 0, 4);
        // The controller is told to make 8 copies of item, matching the eight entries in packs and
        // prices.
        var controller = Put<coinsShopController>(shop, "coinsShopTitle coinsShopTitle2 coinsItemNumber coinsItemReference coinsItemOffset coinsItemImageCoinsOffset",
            Text(Obj("ShopTitle", shop), "Coins Shop"), Text(Obj("ShopTitle2", shop), "Get more coins"), 8, item, 1.2f, 2f);
        item.AddComponent<BoxCollider2D>();
        item.AddComponent<UnityAdsController>();
        // face and invite come from the preceding Services call.
        Put<onCoinsItemClick>(item, "darkCover clickSound faceControl popupIF", Obj("DarkCover", item, false), item.AddComponent<AudioSource>(), face, invite);
        // Each array has eight inactive children, indexed the same as packs and prices; for
        // example, Quantity2 shows "2500" and Price2 shows "4.99 USD".
        Put<coinsItemController>(item, "coinsItemImages coinsItemQuantities coinsItemPrices separator timeText",
            Enumerable.Range(0, 8).Select(i => Obj("Image" + i, item, false)).ToArray(),
            Enumerable.Range(0, 8).Select(i => Text(Obj("Quantity" + i, item, false), packs[i]).gameObject).ToArray(),
            Enumerable.Range(0, 8).Select(i => Text(Obj("Price" + i, item, false), prices[i]).gameObject).ToArray(),
            Obj("Separator", item), Text(Obj("TimeText", item, false), ""));
        exit = Tap("exit", shop, 3, 6);
        // Links the invite controller to this scene's shop controller, so Shop relies on face
        // being set already.
        face.inviteControl.m_coinsController = controller;
        return shop;
    }

    /// <summary>
    /// Title, Coins and CoinImage sit on the row y = 6; score is the Coins object, which holds the
    /// TextMesh that Services and the shop handlers update.
    /// </summary>
    static BarController Bar(string title)
    {
        var bar = Obj("Bar", null, true, 0, 6);
        return Put<BarController>(bar, "title score coinImage", Text(Obj("Title", bar, true, -1, 6), title).gameObject,
            Text(Obj("Coins", bar, true, 3, 6), "").gameObject, Obj("CoinImage", bar, true, 2, 6));
    }

    /// <summary>
    /// Places a help button on the row y = -6 with the label name plus cost, for example "Skip
    /// 150"; its Off child starts active and its On child inactive.
    /// </summary>
    static T Help<T>(string name, GameController game, int cost, GameObject buy, float x) where T : Component
    {
        var help = Tap(name, null, x, -6);
        Text(help, name + " " + cost);
        return Put<T>(help, "gameController off on PointsCost buymenu", game, Obj("Off", help), Obj("On", help, false), cost, buy);
    }

    static GameObject Letters(string name, GameObject parent, bool tap, float x, float y)
    {
        var slot = tap ? Tap(name, parent, x, y) : Obj(name, parent, true, x, y);
        // The children are created from 'a' to 'z', so child index = letter - 'a', which
        // GameController's GetChild calls rely on.
        for (char c = 'a'; c <= 'z'; c++) Obj(c.ToString(), slot, false);
        return slot;
    }

    /// <summary>
    /// transform.position is world space and is set after parenting, so x and y are world
    /// coordinates whatever the parent. Activation is applied last.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true, float x = 0, float y = 0)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.position = new Vector3(x, y, 0);
        go.SetActive(active);
        return go;
    }

    static GameObject Tap(string name, GameObject parent = null, float x = 0, float y = 0, bool circle = false)
    {
        var go = Obj(name, parent, true, x, y);
        // circle picks a CircleCollider2D for the round menu buttons; otherwise a BoxCollider2D is
        // added.
        if (circle) go.AddComponent<CircleCollider2D>(); else go.AddComponent<BoxCollider2D>();
        return go;
    }

    static TextMesh Text(GameObject go, string text)
    {
        go.AddComponent<MeshRenderer>();
        var mesh = go.AddComponent<TextMesh>();
        mesh.text = text;
        return mesh;
    }

    static Text UIText(string name, GameObject parent, string text)
    {
        var ui = Obj(name, parent).AddComponent<Text>();
        ui.text = text;
        return ui;
    }

    static Button Btn(string name, GameObject parent, params UnityAction[] calls)
    {
        var button = Obj(name, parent).AddComponent<Button>();
        // Listeners run in the order given; passing no calls makes a plain button.
        foreach (var call in calls) button.onClick.AddListener(call);
        return button;
    }

    // Clips of 0.5 s given as name, end event pairs.
    static void Anim(GameObject go, params string[] clips)
    {
        var anim = go.AddComponent<Animation>();
        // clips must hold an even number of entries, since each name at i is read with its end
        // event at i + 1.
        for (int i = 0; i < clips.Length; i += 2) anim.AddClip(clips[i], 0.5f, clips[i + 1]);
    }

    // Adds T to go and sets its fields by name, as the inspector does.
    static T Put<T>(GameObject go, string fields, params object[] values) where T : Component
    {
        return Set(go.AddComponent<T>(), fields, values);
    }

    static T Set<T>(T component, string fields, params object[] values) where T : Component
    {
        // Names are split on single spaces, so the names and values must pair up one to one in
        // order.
        var names = fields.Split(' ');
        if (names.Length != values.Length) throw new ArgumentException(typeof(T).Name + ": " + fields);
        for (int i = 0; i < names.Length; i++)
            (component.GetType().GetField(names[i]) ?? throw new MissingFieldException(typeof(T).Name, names[i])).SetValue(component, values[i]);
        return component;
    }
}
