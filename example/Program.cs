/*
 * Runs the game from a console. Main starts the tracking server, and Launch sets a 1080x1920
 * screen at 480 dpi, the prefs file, a host redirect and the scene builders, then loads MainMenu.
 * Main then runs one second of frames and passes each console line to Command, printing the answer
 * until quit or the end of input. Find and Show both read the live object list in Engine.Live.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using StandIns;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: does the engine's part on the engine stand-in. It sets a phone's settings, brings up the
/// tracking server stand-in, loads MainMenu, runs frames and reads typed commands, one a line.
/// </summary>
public static class Program
{
    /// <summary>The stand-in's settings and the scenes' builders, then MainMenu.</summary>
    public static void Launch(string prefsFile, TrackingServer tracking)
    {
        Screen.width = 1080;
        Screen.height = 1920;
        Screen.dpi = 480f;
        Application.identifier = "com.studio.game";
        PlayerPrefs.FilePath = prefsFile;
        // Requests to the tracking host are sent to the local server's address instead.
        WWW.hostRedirects["track.studio.example"] = tracking.Address;
        // SceneManager.Load looks up a scene's builder by name in this table.
        SceneManager.builders["MainMenu"] = MainMenuScene.Build;
        SceneManager.builders["LevelMenu"] = LevelMenuScene.Build;
        SceneManager.builders["ChartMenu"] = ChartMenuScene.Build;
        SceneManager.builders["Board"] = BoardScene.Build;
        SceneManager.Load("MainMenu");
    }

    /// <summary>The active object of that name on screen, or null.</summary>
    public static GameObject Find(string name)
    {
        // If several active objects share the name, the last one in Engine.Live's order is
        // returned.
        return Engine.Live.LastOrDefault(go => go.name == name && go.activeInHierarchy);
    }

    /// <summary>Each active object that shows a text or takes a tap or a drag, with its position and text.</summary>
    public static string Show()
    {
        var lines = Engine.Live.Where(go => go.activeInHierarchy && (go.GetComponent<Text>() != null || go.GetComponent<Button>() != null
            || go.GetComponent<IDragHandler>() != null)).Select(go =>
        {
            Vector3 p = go.transform.position;
            // Invariant culture and the 0 format keep the output the same on any locale, with
            // coordinates rounded to whole units.
            string line = string.Format(CultureInfo.InvariantCulture, "{0} ({1:0}, {2:0})", go.name, p.x, p.y);
            Text text = go.GetComponent<Text>();
            if (text != null)
                line += " \"" + text.text.Replace("\n", " ") + "\"";
            Button button = go.GetComponent<Button>();
            if (button != null)
                line += button.enabled ? " [button]" : " [button disabled]";
            if (go.GetComponent<IDragHandler>() != null)
                line += " [drag]";
            return line;
        });
        return string.Join("\n", lines);
    }

    /// <summary>Runs one command and returns the answer, or null to quit.</summary>
    public static string Command(string line)
    {
        // RemoveEmptyEntries ignores runs of spaces, so "tap  Play" still gives two words.
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // A blank line answers with an empty string rather than null, so the loop goes on.
        if (words.Length == 0)
            return string.Empty;
        switch (words[0])
        {
            case "quit":
                return null;
            case "show":
                return Show();
            case "wait":
                if (words.Length < 2 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
                    return "usage: wait SECONDS";
                Engine.Run(seconds);
                return "waited " + words[1] + " s";
            case "tap":
            case "drag":
                if (words.Length < 2)
                    return "usage: tap NAME | drag NAME DX DY";
                // Names may hold spaces. tap uses every word after the verb, while drag leaves the
                // last two for DX and DY: "drag Block 1 20 -40" gives the name "Block 1", with dx
                // 20 and dy -40.
                string name = string.Join(" ", words.Skip(1).Take(words[0] == "tap" ? words.Length - 1 : words.Length - 3));
                GameObject target = Find(name);
                if (target == null)
                    return "no " + name + " on screen";
                if (words[0] == "tap")
                {
                    Button button = Finger.ButtonOf(target);
                    // A disabled button is reported and not tapped.
                    if (button != null && !button.enabled)
                        return name + " is disabled";
                    Finger.Tap(target);
                    return "tapped " + name;
                }
                if (words.Length < 4 || !float.TryParse(words[words.Length - 2], NumberStyles.Float, CultureInfo.InvariantCulture, out float dx)
                    || !float.TryParse(words[words.Length - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out float dy))
                    return "usage: drag NAME DX DY";
                Finger.Drag(target, new Vector2(dx, dy));
                return "dragged " + name;
            default:
                return "commands: tap NAME, drag NAME DX DY, wait SECONDS, show, quit";
        }
    }

    public static void Main(string[] args)
    {
        TrackingServer tracking = TrackingServer.Start();
        // Without an argument the prefs go to save.json.
        Launch(args.Length > 0 ? args[0] : "save.json", tracking);
        // One second of frames runs before the first command is read.
        Engine.Run(1f);
        string line;
        // ReadLine returns null at the end of input, which ends the loop the same way quit does.
        while ((line = Console.ReadLine()) != null)
        {
            string answer = Command(line);
            if (answer == null)
                break;
            Console.WriteLine(answer);
        }
        // The server is stopped on both ways out of the loop.
        tracking.Stop();
    }
}
