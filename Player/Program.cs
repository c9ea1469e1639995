using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;

/// <summary>
/// The start of Slime Great War here: a console host that plays Unity's part. It loads Title_1 from
/// the scene table, runs the frame loop and reads commands, one a line, from a terminal or a pipe.
/// </summary>
public static class Program
{
    public const float FrameStep = 1f / 30f;

    /// <summary>The settings, from the environment.</summary>
    public static void ApplySettings()
    {
        Data_Manager_Cntr.ServerURL = Setting("SGW_SERVER_URL", "http://127.0.0.1:7123/api/");
        PlayerPrefs.FilePath = Setting("SGW_PREFS", Path.Combine(Environment.CurrentDirectory, "prefs.json"));
        GooglePlayGames.PlayGamesPlatform.SavedGamesFolder = Setting("SGW_SAVES", Path.Combine(Environment.CurrentDirectory, "saves"));
        Application.systemLanguage = (SystemLanguage)Enum.Parse(typeof(SystemLanguage), Setting("SGW_LANGUAGE", "English"), true);
    }

    static string Setting(string name, string fallback)
    {
        string v = Environment.GetEnvironmentVariable(name);
        return string.IsNullOrEmpty(v) ? fallback : v;
    }

    public static int Main(string[] args)
    {
        ApplySettings();
        Scenes.Register();
        Engine.Start("Title_1");
        Engine.Frame(FrameStep);
        Console.WriteLine("Slime Great War: scene " + Engine.SceneName + " (type a command; 'help' lists them)");
        bool echo = Console.IsInputRedirected;
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) continue;
            if (echo) Console.WriteLine("> " + line);
            if (!Execute(line, Console.Out)) break;
        }
        PlayerPrefs.Save();
        return 0;
    }

    /// <summary>Runs one command; false when it was quit.</summary>
    public static bool Execute(string line, TextWriter output)
    {
        string[] words = line.Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
        string cmd = words[0].ToLowerInvariant();
        try
        {
            switch (cmd)
            {
                case "wait":
                    float seconds = words.Length > 1 ? float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture) : 1f;
                    Engine.Run(seconds, FrameStep);
                    output.WriteLine("waited " + seconds + " s; scene " + Engine.SceneName);
                    break;
                case "tap":
                    if (words.Length < 3) { output.WriteLine("usage: tap PATH METHOD [ARG]"); break; }
                    if (words[2] == "PurchaseSuccess" || words[2] == "PurchaseFailed") { output.WriteLine(words[2] + " is the store's answer, not a button: buy PRODUCT_ID"); break; }
                    GameObject target = Engine.Lookup(words[1]);
                    if (target == null) { output.WriteLine("no object " + words[1]); break; }
                    if (!target.activeInHierarchy) { output.WriteLine(words[1] + " is not active: nothing to tap"); break; }
                    if (words.Length > 3) target.SendMessage(words[2], words[3]);
                    else target.SendMessage(words[2]);
                    output.WriteLine("tapped " + words[1] + " " + words[2] + (words.Length > 3 ? " " + words[3] : ""));
                    break;
                case "key":
                    KeyCode key;
                    if (words.Length < 2 || !Enum.TryParse(words[1], true, out key)) { output.WriteLine("usage: key NAME (e.g. Escape)"); break; }
                    Input.Tap(key);
                    Engine.Frame(FrameStep);
                    output.WriteLine("pressed " + key);
                    break;
                case "buy":
                    if (words.Length < 2) { output.WriteLine("usage: buy PRODUCT_ID"); break; }
                    Store.Billing.Buy(words[1]);
                    break;
                case "show":
                    if (words.Length < 2) { output.WriteLine("usage: show PATH"); break; }
                    Show(words[1], output);
                    break;
                case "type":
                    if (words.Length < 3) { output.WriteLine("usage: type PATH TEXT"); break; }
                    GameObject field = Engine.Lookup(words[1]) ?? GameObject.Find(words[1]);
                    if (field == null) { output.WriteLine("no object " + words[1]); break; }
                    field.GetComponent<InputField>().text = line.Substring(line.IndexOf(words[1], StringComparison.Ordinal) + words[1].Length).Trim();
                    output.WriteLine(words[1] + " = \"" + field.GetComponent<InputField>().text + "\"");
                    break;
                case "toggle":
                    if (words.Length < 2) { output.WriteLine("usage: toggle PATH"); break; }
                    Toggle box = Engine.Lookup(words[1])?.GetComponent<Toggle>();
                    if (box == null) { output.WriteLine("no toggle " + words[1]); break; }
                    box.isOn = !box.isOn;
                    output.WriteLine(words[1] + " " + (box.isOn ? "on" : "off"));
                    break;
                case "prefs":
                    foreach (var p in PlayerPrefs.Entries())
                        if (words.Length < 2 || p.Key == words[1]) output.WriteLine(p.Key + " = " + p.Value);
                    if (words.Length > 1 && !PlayerPrefs.HasKey(words[1])) output.WriteLine(words[1] + " is not set");
                    break;
                case "scene":
                    output.WriteLine("scene " + Engine.SceneName);
                    break;
                case "quit":
                    output.WriteLine("bye");
                    return false;
                case "help":
                    output.WriteLine("wait SECONDS | tap PATH METHOD [ARG] | key NAME | buy PRODUCT_ID | show PATH | type PATH TEXT | toggle PATH | prefs [KEY] | scene | quit");
                    break;
                default:
                    output.WriteLine("unknown command '" + words[0] + "' (help lists them)");
                    break;
            }
        }
        catch (Exception e)
        {
            output.WriteLine("error: " + e.Message);
        }
        return true;
    }

    static void Show(string path, TextWriter output)
    {
        GameObject go = Engine.Lookup(path);
        if (go == null) { output.WriteLine("no object " + path); return; }
        Transform t = go.transform;
        output.WriteLine(path + ": " + (go.activeInHierarchy ? "active" : "inactive") + (go.activeSelf ? "" : " (self off)")
            + ", position " + t.position + (t.localScale != Vector3.one ? ", scale " + t.localScale : "") + (go.tag != "Untagged" ? ", tag " + go.tag : ""));
        foreach (Component c in go.GetComponents<Component>())
        {
            if (c is Transform) continue;
            string value = "";
            if (c is Text text) value = " \"" + text.text + "\"";
            else if (c is InputField input) value = " \"" + input.text + "\"";
            else if (c is Slider slider) value = " " + slider.value + " / " + slider.maxValue;
            else if (c is Toggle toggle) value = " " + (toggle.isOn ? "on" : "off");
            else if (c is Image image) value = " sprite " + (image.sprite != null ? image.sprite.name : "none") + (image.color.a < 1f ? ", alpha " + image.color.a : "");
            else if (c is SpriteRenderer sr) value = " sprite " + (sr.sprite != null ? sr.sprite.name : "none") + (sr.enabled ? "" : ", hidden");
            else if (c is Behaviour b && !b.enabled) value = " (disabled)";
            output.WriteLine("  " + c.GetType().Name + value);
        }
        if (t.childCount > 0)
            output.WriteLine("  children: " + string.Join(", ", t.Cast<Transform>().Select(ch => ch.name + (ch.gameObject.activeSelf ? "" : " (off)"))));
    }
}
