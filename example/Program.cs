/*
 * Registers the scene builders, loads "main", then reads standard input one line at a time until
 * input ends or "quit" arrives. Each line is split into a command word and an argument. The
 * command either calls into Host or sets FacebookUser state. If the command changed the current
 * scene, the new scene is printed.
 */
using System;
using System.Globalization;
using System.Linq;
using Facebook.Unity;
using UnityEngine;

// The start: builds "main", then runs the typed commands from standard input, one a line.
public static class Program
{
    const string Help = "commands: look | click NAME[#N] | press NAME | gui LABEL | type TEXT | wait SECONDS | load SCENE | fbuser JSON | friends ID,ID,... | quit";

    public static void Main()
    {
        Scenes.Register();
        Host.Load("main");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line == "") continue;
            Console.WriteLine("> " + line);
            // Saved before the command runs, so the check after the switch can report a scene
            // change made by any command.
            string scene = Host.CurrentScene;
            int sp = line.IndexOf(' ');
            // The line splits at its first space, so "click Lock 1" gives cmd "click" and arg
            // "Lock 1"; a line with no space gives an empty arg.
            string cmd = sp < 0 ? line : line.Substring(0, sp), arg = sp < 0 ? "" : line.Substring(sp + 1).Trim();
            switch (cmd)
            {
                case "quit": return;
                case "look": Console.Write(Host.Look()); break;
                case "click": if (!Click(arg)) Console.WriteLine("nothing to click: " + arg); break;
                case "press": if (!Host.Press(arg)) Console.WriteLine("nothing pressed: " + arg); break;
                case "gui": Host.PressGui(arg); Host.Frame(); break;
                case "type": Host.TypeGui(arg); Host.Frame(); break;
                // If the seconds do not parse, the when guard fails and control falls to default,
                // which prints Help.
                case "wait" when float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds): Host.Wait(seconds); break;
                case "load": Host.Load(arg); break;
                // An empty argument clears the profile to null instead of storing an empty string.
                case "fbuser": FacebookUser.Profile = arg == "" ? null : arg; break;
                // Blank entries are dropped, so "friends" with no argument sets an empty list.
                case "friends": FacebookUser.Friends = arg.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).ToList(); break;
                default: Console.WriteLine(Help); break;
            }
            if (Host.CurrentScene != scene) Console.WriteLine("(scene \"" + Host.CurrentScene + "\")");
        }
    }

    // NAME#N clicks the N-th active object of that name (the coins shop's items are all "CoinsItem(Clone)").
    public static bool Click(string arg)
    {
        // The last '#' is used, so "CoinsItem(Clone)#3" gives name "CoinsItem(Clone)" and n 3; a
        // tail that is not an integer passes the whole text to Host.Click unchanged.
        int at = arg.LastIndexOf('#');
        if (at < 0 || !int.TryParse(arg.Substring(at + 1), out int n)) return Host.Click(arg);
        return Host.Click(arg.Substring(0, at), n);
    }
}
