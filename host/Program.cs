// The start: plays the part of Unity's player. It loads the build settings' first scene, then reads
// typed commands, one a line, and answers each with one status line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Main feeds the replies to standard output, while the tests call Start and Command themselves and
/// read the replies directly.
/// </summary>
public static class Host
{
    /// <summary>
    /// Start runs before the first command is read. The loop stops at end of input, or after the
    /// command that set Engine.quit, whose "quit" reply is still printed.
    /// </summary>
    public static void Main()
    {
        Start();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Command(line));
        }
    }

    public static void Start()
    {
        // This resets the host's input state and reloads scene 0, so each call begins again from
        // the menu, as every test does first.
        Engine.levels = Scenes.Levels;
        Engine.layOut = Scenes.LayOut;
        Engine.keys.Clear();
        Engine.acceleration = new Vector3();
        Engine.quit = false;
        Engine.Load(0);
    }

    /// <summary>Carries out one typed command and returns what the player sees then.</summary>
    public static string Command(string line)
    {
        // The line splits into at most two parts, the verb and the rest of the line. An empty line
        // gives a null verb, which falls to the last branch and is reported as unknown.
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        string verb = words.FirstOrDefault(), argument = words.ElementAtOrDefault(1)?.Trim();
        bool done = true;
        // A negative or unreadable count is reported as unknown.
        if (verb == "frames" && int.TryParse(argument, out int count) && count >= 0)
        {
            for (int i = 0; i < count; i++)
            {
                Engine.Frame();
            }
        }
        else if ((verb == "hold" || verb == "release") && Enum.TryParse(argument, out KeyCode key) && Enum.IsDefined(key))
        {
            // Enum.TryParse also accepts digits, so "hold 7" parses to an undefined KeyCode, which
            // IsDefined turns away as unknown.
            if (verb == "hold")
            {
                Engine.keys.Add(key);
            }
            else
            {
                Engine.keys.Remove(key);
            }
        }
        else if (verb == "tilt" && float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float x))
        {
            // The invariant culture reads "-0.6" the same in every locale, and y and z stay 0.
            Engine.acceleration = new Vector3(x, 0, 0);
        }
        else
        {
            done = verb == "click" && argument != null && Engine.Click(argument);
        }
        if (Engine.quit)
        {
            return "quit";
        }
        string said = done ? "" : "unknown: " + line.Trim() + " | ";
        // A URL opened by this command replaces the first part of the reply, on a line of its own.
        // It is then cleared, so it is reported only once.
        if (Engine.openedUrl != null)
        {
            said = "opened " + Engine.openedUrl + "\n";
            Engine.openedUrl = null;
        }
        return said + Status();
    }

    static string Status()
    {
        // Time.time counts frames at 60 a second, so 90 frames give t=1.5.
        string status = Scenes.Levels[Engine.loadedLevel] + " t=" + Number(Time.time);
        if (Engine.loadedLevel == 0)
        {
            var pieces = UnityEngine.Object.FindObjectOfType<RoadMapping>().objectQueue?.Select(piece => piece.position.z).ToList();
            status += " | runner z " + Number(UnityEngine.Object.FindObjectOfType<Runner>().transform.position.z);
            if (pieces != null)
            {
                status += " | road z " + Number(pieces.Min()) + ".." + Number(pieces.Max());
            }
        }
        else if (Engine.loadedLevel == 1)
        {
            ScoreManager score = UnityEngine.Object.FindObjectOfType<ScoreManager>();
            status += " | " + score.DistanceText.text + " | coins " + score.CoinText.text + " | " + score.speedtext.text
                + " | road " + Number(TileManager.Tilespeed) + " | enemies " + Number(EnemyCar.EnemyCarSpeed)
                + " | x " + Number(GameObject.Find("Player").transform.position.x)
                + " | tiles " + GameObject.FindGameObjectsWithTag("ScenePrefab").Length
                + " | shown: " + string.Join(" ", Engine.Live().Where(Shows).Select(o => o.name));
        }
        return status;
    }

    static bool Shows(GameObject o)
    {
        // An object counts as shown when any of these four components on it is enabled.
        return o.GetComponent<Text>()?.enabled == true || o.GetComponent<Image>()?.enabled == true
            || o.GetComponent<Canvas>()?.enabled == true || o.GetComponent<SpriteRenderer>()?.enabled == true;
    }

    /// <summary>
    /// This keeps up to three decimals and drops trailing zeros: 0.2 gives "0.2", 60 gives "60" and
    /// 1/3 gives "0.333".
    /// </summary>
    static string Number(float value) => value.ToString("0.###", CultureInfo.InvariantCulture);
}
