/*
 * Drives the game with keys and frames through the scenes that Host.RegisterScenes builds, one
 * test per job of the game. Sceny's constructor gives each test fresh PlayerPrefs set to English,
 * and the tests run one at a time because the engine's state is static. Klawisze presses keys
 * through Host.Press and then runs one frame, so a scene requested by a key is already loaded when
 * the next assertion runs.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test a job of the game, through the scenes as the host builds them.</summary>
public class GraTests : Sceny
{
    [Fact]
    public void MenuPokazujeTekstyWZapisanymJezykuAlboWJezykuSystemu()
    {
        Engine.Load("MenuMatrix");
        // Sceny has saved "lang" as English, so the menu shows "PLAY".
        Assert.Equal("PLAY", Tekst("MENU_Graj"));
        // Clearing the settings removes "lang", so the next load falls back to the system
        // language, which Application.systemLanguage takes from CurrentUICulture: "pl-PL" gives
        // Polish.
        PlayerPrefs.DeleteAll();
        CultureInfo.CurrentUICulture = new CultureInfo("pl-PL");
        try
        {
            Engine.Load("MenuMatrix");
            Assert.Equal("GRAJ", Tekst("MENU_Graj"));
        }
        finally
        {
            // The culture is process-wide, so it is restored even when an assertion fails.
            CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
        }
    }

    [Fact]
    public void GuzikJezykaPrzelaczaTekstyIZapisujeJezyk()
    {
        Engine.Load("MenuMatrix");
        // 'l' becomes ConsoleKey.L, which Host.Press sends to the language button while the menu
        // is loaded.
        Klawisze("l");
        Assert.Equal("GRAJ", Tekst("MENU_Graj"));
        Assert.Equal(LangClass.POLSKI, PlayerPrefs.GetInt("lang"));
        Klawisze("l");
        Assert.Equal("PLAY", Tekst("MENU_Graj"));
        Assert.Equal(LangClass.ANGIELSKI, PlayerPrefs.GetInt("lang"));
    }

    [Fact]
    public void GuzikDzwiekuWylaczaIWlaczaMuzykeNaStale()
    {
        Engine.Load("MenuMatrix");
        Assert.True(Host.MusicHeard());
        Klawisze("s");
        Assert.False(GameObject.Find("Muzyka").activeSelf);
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(0, PlayerPrefs.GetInt("muzyka"));
        // The reload builds and plays a new "Muzyka" object, so finding it inactive again shows
        // that the saved choice is applied on load.
        Engine.Load("MenuMatrix");
        Assert.False(GameObject.Find("Muzyka").activeSelf);
        Klawisze("s");
        Assert.True(Host.MusicHeard());
        Assert.Equal(1, PlayerPrefs.GetInt("muzyka"));
    }

    [Fact]
    public void GrajUruchamiaNajdalszyOsiagnietyPoziom()
    {
        // graj clamps maxLevel 3 into range and runs Poziom[2], the third level, so
        // "numer_poziomu" becomes 3.
        PlayerPrefs.SetInt("maxLevel", 3);
        Engine.Load("MenuMatrix");
        Klawisze("p");
        Assert.Equal("Text", Application.loadedLevelName);
        Assert.Equal(3, PlayerPrefs.GetInt("numer_poziomu"));
        // Half a second lets the intro write at least its title.
        Czekaj(0.5f);
        Assert.StartsWith("Level 3:", Tekst("Tekst"));
    }

    [Fact]
    public void PoziomPowyzejDziesiategoBezPelnejWersjiWracaDoMenuZPropozycjaZakupu()
    {
        // Level 10 is still allowed without the full version.
        Assert.True(MenuScript.Poziom[9].checkPlayerCanPlayInThisLevel(10));
        // graj runs Poziom[10]. The level sends the player back to the menu, and MenuManager.Start
        // then shows MENU_OPIS and clears "buyGameAlert".
        PlayerPrefs.SetInt("maxLevel", 11);
        Engine.Load("MenuMatrix");
        Assert.False(GameObject.Find("MENU_OPIS").activeSelf);
        Klawisze("p");
        Assert.Equal("MenuMatrix", Application.loadedLevelName);
        Assert.True(GameObject.Find("MENU_OPIS").activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("buyGameAlert"));
    }

    [Fact]
    public void TekstPisanyLiteraPoLiterzeIPoDwochSekundachIdzieDalej()
    {
        MenuScript.Poziom[0].uruchomPoziom();
        Engine.Frame();
        Czekaj(0.5f);
        // The part before the first black colour tag is the text written so far, because the host
        // draws black characters as blanks.
        string wczesniej = Tekst("Tekst").Split("<color=#000000>")[0];
        // '\x1b' is ConsoleKey.Escape. Pressed about half a second in, it is ignored, so the scene
        // stays "Text".
        Klawisze("\x1b");
        Assert.Equal("Text", Application.loadedLevelName);
        Czekaj(1.6f);
        Assert.True(Tekst("Tekst").Split("<color=#000000>")[0].Length > wczesniej.Length);
        // About 2.1 seconds in, Escape now moves on to the columns.
        Klawisze("\x1b");
        Assert.Equal("Matrix1kolumna", Application.loadedLevelName);

        PlayerPrefs.SetInt("PK", 2);
        Engine.Load("Text");
        Czekaj(2.1f);
        // No field is selected, so Host.Press turns Space into OnMouseDown on every active
        // component. With "PK" at 2 this starts the next level: level 1 becomes 2 and "PK" drops
        // to 1.
        Klawisze(" ");
        Assert.Equal("Text", Application.loadedLevelName);
        Assert.Equal(2, PlayerPrefs.GetInt("numer_poziomu"));
        Assert.Equal(1, PlayerPrefs.GetInt("PK"));

        PlayerPrefs.SetInt("PK", 2);
        // With the level number at 35, the same click returns to the menu instead of starting a
        // level.
        PlayerPrefs.SetInt("numer_poziomu", 35);
        Engine.Load("Text");
        Czekaj(2.1f);
        Klawisze(" ");
        Assert.Equal("MenuMatrix", Application.loadedLevelName);
    }

    [Fact]
    public void KolumnyPokazujaHasloIPrzechodzaDoWpisywania()
    {
        MenuScript.Poziom[1].uruchomPoziom();
        Engine.Load("Matrix1kolumna");
        bool hasloWidac = false;
        // The loop is capped at 5000 frames, or 100 seconds of engine time, so a scene that never
        // moves on fails the test instead of hanging it.
        for (int i = 0; i < 5000 && Application.loadedLevelName == "Matrix1kolumna"; i++)
        {
            hasloWidac |= Enumerable.Range(0, 2).Any(k => Znaki(Tekst("kolumna" + k)).Contains("JUDGE"));
            Engine.Frame();
        }
        Assert.True(hasloWidac);
        Assert.Equal("wpisywanie", Application.loadedLevelName);

        Engine.Load("Matrix1kolumna");
        Klawisze("\x1b");
        Assert.Equal("MenuMatrix", Application.loadedLevelName);
    }

    [Fact]
    public void OdpowiedzPoprawnaProwadziDalejABlednaPowtarzaPoziom()
    {
        MenuScript.Poziom[0].uruchomPoziom();
        Engine.Load("wpisywanie");
        Czekaj(2.1f);
        // '\r' is ConsoleKey.Enter. In one frame the selected field receives the six letters and
        // then ends its edit, and the answer is shown in capitals followed by a line break until
        // it is judged.
        Klawisze("police\r");
        Assert.Equal("POLICE\n", Tekst("Wynik"));
        Czekaj(0.5f);
        Assert.Equal("POLICE\nPassword correct", Tekst("Wynik"));
        // A correct answer to level 1 raises "maxLevel" to 2, and the "Text" scene follows with
        // "PK" at 2.
        Assert.Equal(2, PlayerPrefs.GetInt("maxLevel"));
        CzekajNaScene("Text");
        Assert.Equal(2, PlayerPrefs.GetInt("PK"));

        Engine.Load("wpisywanie");
        Czekaj(2.1f);
        // An empty answer is wrong: "PK" stays 1 and the level number stays 1, so the level
        // repeats.
        Klawisze("\r");
        Czekaj(0.5f);
        Assert.Equal("\nPassword incorrect", Tekst("Wynik"));
        CzekajNaScene("Text");
        Assert.Equal(1, PlayerPrefs.GetInt("PK"));
        Assert.Equal(1, PlayerPrefs.GetInt("numer_poziomu"));

        Engine.Load("wpisywanie");
        // Escape while typing goes back to the text without judging an answer.
        Klawisze("\x1b");
        Assert.Equal("Text", Application.loadedLevelName);
        Assert.Equal(1, PlayerPrefs.GetInt("PK"));
    }

    [Fact]
    public void MuzykaGraOdPierwszejScenyGryIMilknieWMenu()
    {
        Engine.Load("MenuMatrix");
        Klawisze("p");
        AudioSource muzyka = GameObject.Find("huj").GetComponent<AudioSource>();
        Assert.True(muzyka.isPlaying);
        Czekaj(2.1f);
        Klawisze("\x1b");
        Assert.Equal("Matrix1kolumna", Application.loadedLevelName);
        // The Matrix1kolumna builder adds no AudioSource, so music heard there comes from an
        // object that was kept through the load.
        Assert.True(Host.MusicHeard());
        Klawisze("\x1b");
        Engine.Frame();
        Assert.Equal("MenuMatrix", Application.loadedLevelName);
        Assert.False(muzyka.isPlaying);
    }
}
