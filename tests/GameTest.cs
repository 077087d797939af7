using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Shared by every test: the scenes of example/, a fresh engine per test, and the console output,
// which must hold no exception the engine caught in game code.
public abstract class GameTest : IDisposable
{
    protected const string GiftTime = "2pics1word_gift_time";
    protected const string Profile = "{\"email\":\"ana@example.com\",\"name\":\"Ana\",\"age_range\":{\"min\":21},\"gender\":\"female\",\"link\":\"https://fb.example/ana\",\"locale\":\"en_GB\"}";

    protected readonly StringWriter Output = new StringWriter();
    readonly TextWriter console = Console.Out;

    static GameTest()
    {
        Scenes.Register();
    }

    protected GameTest()
    {
        Console.SetOut(Output);
        Host.Reset();
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Assert.DoesNotContain("Exception", Output.ToString());
    }

    protected static GameController Game => Object.FindObjectOfType<GameController>();

    protected static int Coins => PlayerPrefs.GetInt("gamePoints");

    // The main menu without the daily gift in the way.
    protected static void LoadMain()
    {
        PlayerPrefs.SetString(GiftTime, DateTime.Now.ToString());
        Host.Load("main");
    }

    protected static void Open(string scene, int level, int game)
    {
        PlayerPrefs.SetInt("levelId", level);
        PlayerPrefs.SetInt("gameId", game);
        Host.Load(scene);
    }

    // Clicks NAME or NAME#N through its collider, as a player's tap.
    protected static void Click(string name)
    {
        Assert.True(Program.Click(name), "nothing to click: " + name);
    }

    protected static void Press(string name)
    {
        Assert.True(Host.Press(name), "nothing pressed: " + name);
    }

    protected static void Gui(string label)
    {
        Host.PressGui(label);
        Host.Frame();
    }

    protected static bool Shown(string name) => GameObject.Find(name) != null;

    protected static GameObject[] Objects(string name) =>
        Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>().Where(g => g.name == name).ToArray();

    protected static string TextOf(string name)
    {
        var go = GameObject.Find(name);
        return go.GetComponent<TextMesh>()?.text ?? go.GetComponent<UnityEngine.UI.Text>().text;
    }

    // The letters shown in the visible answer slots, "_" for an empty one.
    protected static string Slots() => string.Concat(Enumerable.Range(0, 16).Select(i => GameObject.Find("Slot" + i)).Where(slot => slot != null)
        .Select(slot => Enumerable.Range(0, 26).Select(letter => slot.transform.GetChild(letter).gameObject).FirstOrDefault(child => child.activeSelf)?.name ?? "_"));

    // Taps, for each letter, an offered tile that shows it.
    protected static void Spell(string word)
    {
        foreach (char letter in word.Replace(" ", ""))
        {
            var tile = Game.possibleLetters.First(t => t.activeSelf && t.transform.GetChild(letter - 'a').gameObject.activeSelf);
            Click(tile.name);
        }
    }

    // The free video's "Available in MM : SS" as seconds.
    protected static int SecondsLeft()
    {
        var match = Regex.Match(TextOf("TimeText"), @"^Available in (\d\d) : (\d\d)$");
        Assert.True(match.Success, TextOf("TimeText"));
        return int.Parse(match.Groups[1].Value) * 60 + int.Parse(match.Groups[2].Value);
    }
}
