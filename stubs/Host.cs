// Stand-in for the Unity player, the game's four scene files and the renderer, which these
// machines lack; it is not the engine. It registers the scenes under the names that the scripts
// load, builds in each only the objects that the scripts look up or that the scene would wire,
// loads "MenuMatrix" and runs the frame loop in a terminal, drawing the active Text objects.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    public static void Main()
    {
        RegisterScenes();
        Engine.Load("MenuMatrix");
        Console.OutputEncoding = Encoding.UTF8;
        Console.CursorVisible = false;
        Console.CancelKeyPress += (sender, e) => Console.Write("\x1b[0m\x1b[?25h\n");
        string shown = null;
        while (true)
        {
            while (Console.KeyAvailable) Press(Console.ReadKey(true));
            Engine.Frame();
            string screen = Draw(Console.WindowWidth);
            if (screen != shown) Console.Write("\x1b[H" + screen.Replace("\n", "\x1b[K\n") + "\x1b[K\x1b[J");
            shown = screen;
            Thread.Sleep((int)(Engine.FrameStep * 1000));
        }
    }

    public static void RegisterScenes()
    {
        Engine.RegisterScene("MenuMatrix", () =>
        {
            GameObject muzyka = new GameObject("Muzyka");
            muzyka.AddComponent<AudioSource>().Play();
            foreach (string[] wpis in LangClass.MENU) new GameObject(wpis[0]).AddComponent<Text>();
            GameObject oknoZakupu = GameObject.Find(LangClass.MENU_OPIS[0]);
            oknoZakupu.SetActive(false);
            new GameObject("Canvas").AddComponent<MenuManager>().oknoZakupu = oknoZakupu;
            GameObject.Find(LangClass.MENU_Jezyk[0]).AddComponent<Guzikjezykscript>();
            GameObject.Find(LangClass.MENU_Dzwiek[0]).AddComponent<DzwiekScript>().audioSource = muzyka;
        });
        Engine.RegisterScene("Text", () =>
        {
            GameObject tekst = new GameObject("Tekst");
            tekst.AddComponent<Text>();
            WstepIKoniec wstep = tekst.AddComponent<WstepIKoniec>();
            wstep.FullText = new List<string>();
            wstep.LetterInterval = 0.03f;
            GameObject huj = new GameObject("huj");
            huj.AddComponent<AudioSource>();
            huj.AddComponent<MuzykaScript>();
        });
        Engine.RegisterScene("Matrix1kolumna", () =>
        {
            for (int i = 0; i < 15; i++) new GameObject("kolumna" + i).AddComponent<Text>();
            new GameObject("Kolumny").AddComponent<COLskryptDoZarzadzaniaKolumenkami>();
        });
        Engine.RegisterScene("wpisywanie", () =>
        {
            GameObject pole = new GameObject("Haslo");
            pole.AddComponent<InputField>();
            WpisywanieScript wpisywanie = pole.AddComponent<WpisywanieScript>();
            GameObject wynik = new GameObject("Wynik");
            wynik.AddComponent<Text>();
            wynik.AddComponent<WyswietlanieHaslaScript>().wpisywanie = wpisywanie;
        });
    }

    /// <summary>Esc, Enter, Space as a click, typing, and in the menu P(lay), L(anguage), S(ound).</summary>
    public static void Press(ConsoleKeyInfo key)
    {
        bool menu = Application.loadedLevelName == "MenuMatrix";
        if (key.Key == ConsoleKey.Escape) Input.Press(KeyCode.Escape);
        else if (key.Key == ConsoleKey.Enter) Input.Press(KeyCode.Return);
        else if (menu && key.Key == ConsoleKey.P) GameObject.Find("Canvas").GetComponent<MenuManager>().graj();
        else if (menu && key.Key == ConsoleKey.L) GameObject.Find(LangClass.MENU_Jezyk[0]).GetComponent<Guzikjezykscript>().onClick();
        else if (menu && key.Key == ConsoleKey.S) GameObject.Find(LangClass.MENU_Dzwiek[0]).GetComponent<DzwiekScript>().onClick();
        // A selected field takes the space, as answers such as "CRIME SCENE" need it.
        else if (key.Key == ConsoleKey.Spacebar && InputField.selected == null) Engine.Send("OnMouseDown");
        else if (key.Key == ConsoleKey.Backspace || !char.IsControl(key.KeyChar)) Input.Type(key.KeyChar);
    }

    public static bool MusicHeard() => AudioListener.volume > 0
        && Engine.objects.Any(o => o.activeSelf && o.GetComponent<AudioSource>() is { isPlaying: true });

    /// <summary>
    /// The kolumna texts side by side, 25 rows tall, then the other active texts one under
    /// another, wrapped to the width, and a line telling whether music is heard.
    /// </summary>
    public static string Draw(int width)
    {
        List<Text> texts = Engine.objects.Where(o => o.activeSelf).Select(o => o.GetComponent<Text>())
            .Where(t => t != null).ToList();
        List<Text> columns = texts.Where(t => t.gameObject.name.StartsWith("kolumna")).ToList();
        List<List<List<string>>> cells = columns.Select(t => Cells(t.text)).ToList();
        StringBuilder screen = new StringBuilder();
        for (int row = 0; columns.Count > 0 && row < 25; row++)
            screen.Append(string.Join(" ", cells.Select(c => c.ElementAtOrDefault(row)?.FirstOrDefault() ?? " "))).Append('\n');
        foreach (List<string> line in texts.Except(columns).SelectMany(t => Cells(t.text)))
            for (int i = 0; i == 0 || i < line.Count; i += width)
                screen.Append(string.Concat(line.Skip(i).Take(width))).Append('\n');
        return screen.Append(MusicHeard() ? "music: on" : "music: off").ToString();
    }

    /// <summary>Lines of drawn characters, each in its &lt;color=#RRGGBB&gt;; black stays unseen.</summary>
    static List<List<string>> Cells(string text)
    {
        List<List<string>> lines = new List<List<string>> { new List<string>() };
        string colour = null;
        for (int i = 0; i < text.Length; i++)
        {
            if (text.AsSpan(i).StartsWith("<color=#"))
            {
                colour = text.Substring(i + 8, 6);
                i = text.IndexOf('>', i);
            }
            else if (text.AsSpan(i).StartsWith("</color>"))
            {
                colour = null;
                i += 7;
            }
            else if (text[i] == '\n') lines.Add(new List<string>());
            else if (colour == null) lines[^1].Add(text[i].ToString());
            else if (colour == "000000") lines[^1].Add(" ");
            else lines[^1].Add($"\x1b[38;2;{Convert.ToInt32(colour[..2], 16)};{Convert.ToInt32(colour[2..4], 16)};"
                + $"{Convert.ToInt32(colour[4..], 16)}m{text[i]}\x1b[0m");
        }
        return lines;
    }
}
