// The host's part of the game: the five scenes in build order, laid out as Unity would load them from
// its scene files (blank art, named sprites and clips), and a loop that reads the player's taps as
// commands from standard input, one a line.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Engine.Start();
        // The loop stops at the end of input or once Application.Quit has set Engine.quit.
        for (string line; !Engine.quit && (line = Console.ReadLine()) != null;)
        {
            // A failing command prints its message, and reading goes on with the next line.
            try { Run(line); }
            catch (Exception e) { Console.WriteLine("error: " + e.Message); }
        }
    }

    public static void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        switch (words[0])
        {
            // The first frame sends OnMouseDown to the target; after Release, the frame at the end
            // of Run sends OnMouseUp and clears the press.
            case "click": Press(words); Engine.Frame(); Engine.Release(); break;
            // The press is held, so every later frame sends OnMouseDrag to the target until an
            // "up" command.
            case "down": Press(words); break;
            case "move": Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0); break;
            case "up": Engine.Release(); break;
            case "key": Engine.Key(Enum.Parse<KeyCode>(words[1])); break;
            case "send": Find(words[1]).SendMessage(words[2], words.Length > 3 ? int.Parse(words[3]) : null); break;
            // Wait runs its own frames, seconds times 60 rounded and at least one, so it returns
            // before the extra frame the other commands get.
            case "wait": Engine.Run(Number(words[1])); return;
            case "show": Console.WriteLine(Show(Find(words[1]))); break;
            default: throw new ArgumentException("unknown command " + words[0]);
        }
        Engine.Frame();
    }

    static void Press(string[] words)
    {
        var target = Find(words[1]);
        // With "down name x y" the press lands at x, y; with only a name it lands at the object's
        // world position.
        Engine.Press(target, words.Length > 3 ? new Vector3(Number(words[2]), Number(words[3]), 0) : target.transform.position);
    }

    /// <summary>
    /// FindAny falls back to inactive objects, so hidden ones can still be shown or messaged.
    /// </summary>
    static GameObject Find(string name) => Engine.FindAny(name) ?? throw new ArgumentException("no object " + name);
    static float Number(string text) => float.Parse(text, System.Globalization.CultureInfo.InvariantCulture);

    static string Show(GameObject g)
    {
        var t = g.transform;
        var renderer = g.GetComponent<SpriteRenderer>();
        var sprite = renderer?.sprite ?? g.GetComponent<Image>()?.sprite;
        return FormattableString.Invariant($"{g.name} {(g.activeInHierarchy ? "active" : "inactive")} at {t.position} scale {t.localScale} z {t.localRotation.eulerAngles.z:0.##} sprite {sprite?.name ?? "none"}{(renderer is null ? "" : " colour " + renderer.color)}");
    }
}
