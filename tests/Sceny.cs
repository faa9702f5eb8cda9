using System;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps its state in statics, as the engine does.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts with fresh settings, English, and the host's scenes.</summary>
public abstract class Sceny
{
    protected Sceny()
    {
        Host.RegisterScenes();
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("lang", LangClass.ANGIELSKI);
        // MenuScript reads the level texts once, at first use: in English here.
        _ = MenuScript.Poziom;
    }

    /// <summary>Presses the keys through the host, as a player does, then runs one frame.</summary>
    protected static void Klawisze(string klawisze)
    {
        foreach (char znak in klawisze)
            Host.Press(new ConsoleKeyInfo(znak, (ConsoleKey)char.ToUpperInvariant(znak), false, false, false));
        Engine.Frame();
    }

    protected static void Czekaj(float sekundy)
    {
        for (float czas = 0; czas < sekundy; czas += Engine.FrameStep) Engine.Frame();
    }

    protected static void CzekajNaScene(string scena)
    {
        for (int i = 0; i < 5000 && Application.loadedLevelName != scena; i++) Engine.Frame();
        Assert.Equal(scena, Application.loadedLevelName);
    }

    protected static string Tekst(string obiekt) => GameObject.Find(obiekt).GetComponent<Text>().text;

    /// <summary>The characters of a column, without colours and row breaks.</summary>
    protected static string Znaki(string kolumna) => Regex.Replace(kolumna, "<color=#\\w+>|</color>|\n", "");
}
