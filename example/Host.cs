/*
 * The commands that drive the frames, in place of a player's screen, mouse and keys:
 *   wait N          run N frames (1 when N is left out)
 *   click NAME      press the mouse at the object's position (a bare click: in an empty spot) and
 *                   run the object's UI button handler, in the next frame, which then runs
 *   press NAME      hold an input button such as Flap; release NAME lets it go
 *   type TEXT       set the text of the scene's InputField
 *   show            print the scene's name and each root object with its position, its sprite's
 *                   name and its text
 * A scene switch prints the new scene's name, and sounds and opened links print a line each.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    // CharParent's own glyph table: glyph font_N draws character N.
    public static readonly string Glyphs = (string)typeof(CharParent).GetField("_decode", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

    public static void Run(string line)
    {
        string[] words = line.Trim().Split(' ', 2);
        string arg = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "wait":
                int frames = int.TryParse(arg, out int n) ? n : 1;
                for (int i = 0; i < frames; i++) { Step(null); }
                break;
            case "click":
                Click(arg);
                break;
            case "press":
                Input.SetButton(arg, true);
                break;
            case "release":
                Input.SetButton(arg, false);
                break;
            case "type":
                InputField field = Engine.Objects.Select((obj) => obj.GetComponent<InputField>()).FirstOrDefault((f) => f != null);
                if (field == null) { Console.WriteLine("no InputField in this scene"); } else { field.text = arg; }
                break;
            case "show":
                Show();
                break;
            case "":
                break;
            default:
                Console.WriteLine("unknown command: " + words[0]);
                break;
        }
    }

    // The text an object shows: a CharParent's chips read back through the glyph table, or a
    // Text's or InputField's text; null when it shows none.
    public static string TextOf(GameObject obj)
    {
        if (obj.GetComponent<CharParent>() != null)
        {
            string text = "";
            foreach (Transform chip in obj.transform)
            {
                Sprite glyph = chip.GetComponent<SpriteRenderer>().sprite;
                text += glyph == null ? '?' : Glyphs[int.Parse(glyph.name.Substring("font_".Length))];
            }
            return text;
        }
        Text label = obj.GetComponent<Text>();
        if (label != null) { return label.text; }
        InputField field = obj.GetComponent<InputField>();
        return field == null ? null : field.text;
    }

    private static void Step(Action uiEvents)
    {
        string scene = SceneManager.GetActiveScene().name;
        Engine.Frame(uiEvents);
        if (SceneManager.GetActiveScene().name != scene) { Console.WriteLine("scene " + SceneManager.GetActiveScene().name); }
    }

    private static void Click(string name)
    {
        Vector3 point = new Vector3(-100f, -100f, 0f);
        Action handler = null;
        if (name != "")
        {
            GameObject obj = GameObject.Find(name);
            if (obj == null) { Console.WriteLine("no object " + name); return; }
            point = obj.transform.position;
            Button button = obj.GetComponent<Button>();
            if (button != null) { handler = button.onClick; }
        }
        Input.Click(point);
        Step(handler);
    }

    private static void Show()
    {
        Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
        foreach (GameObject obj in Engine.Objects.Where((o) => o.transform.parent == null).ToArray())
        {
            Vector3 p = obj.transform.position;
            string line = string.Format(CultureInfo.InvariantCulture, "  {0} ({1:0.00}, {2:0.00})", obj.name, p.x, p.y);
            SpriteRenderer sr = obj.GetComponent<SpriteRenderer>();
            if (sr != null && sr.sprite != null) { line += " sprite " + sr.sprite.name; }
            string text = TextOf(obj);
            if (text != null) { line += " \"" + text.TrimEnd('\n').Replace("\n", "\n    ") + "\""; }
            Console.WriteLine(line);
        }
    }
}
