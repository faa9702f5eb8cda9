/*
 * Checks the rules beneath the scenes: texts chosen by the saved language, the PlayerPrefs keys a
 * level writes when it starts, the character range and colour fade of one LiterkaScript, and the
 * password column that shows its word only after its first phase. These classes are called
 * directly, and Engine.Frame is run only where a scene change must happen.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on.</summary>
public class ZasadyTests : Sceny
{
    [Fact]
    public void LangClassBierzeTekstyWJezykuZUstawien()
    {
        PlayerPrefs.SetInt("lang", LangClass.POLSKI);
        Assert.Equal("POLICJA", LangClass.pobierzTekstyPoziomu(1)[LangClass.HASLO_DO_ZGADNIECIA]);
        Assert.Equal("GRAJ", LangClass.pobierzTekst(LangClass.MENU_Graj));
        PlayerPrefs.SetInt("lang", LangClass.ANGIELSKI);
        Assert.Equal("POLICE", LangClass.pobierzTekstyPoziomu(1)[LangClass.HASLO_DO_ZGADNIECIA]);
        Assert.Equal("PLAY", LangClass.pobierzTekst(LangClass.MENU_Graj));
    }

    [Fact]
    public void UruchomPoziomZapisujeDanePoziomuIOtwieraTekst()
    {
        // Poziom[2] is level 3. Starting it stores the level's texts, answer and column settings
        // in PlayerPrefs for the later scenes and sets "PK" to 1.
        MenuScript.Poziom[2].uruchomPoziom();
        Assert.Equal("2+2*2", PlayerPrefs.GetString("haslo"));
        Assert.Equal("6", PlayerPrefs.GetString("haslo_do_odgadnieca"));
        Assert.StartsWith("Level 3:\n\nNO ACCESS", PlayerPrefs.GetString("textIN"));
        Assert.Equal("Access to this folder has been granted.", PlayerPrefs.GetString("textOUT"));
        Assert.Equal(1, PlayerPrefs.GetInt("ilosc_kolumn"));
        Assert.Equal(1, PlayerPrefs.GetInt("ile_faz"));
        Assert.Equal(LevelScript.SAME_LITERY, PlayerPrefs.GetInt("typLiterek"));
        Assert.Equal(1, PlayerPrefs.GetInt("PK"));
        // The "Text" scene was only requested, so it loads at the end of this frame.
        Engine.Frame();
        Assert.Equal("Text", Application.loadedLevelName);
        // A level with no intro drops the blank lines after its title.
        MenuScript.Poziom[1].uruchomPoziom();
        Assert.Equal("Level 2:", PlayerPrefs.GetString("textIN"));
    }

    [Theory]
    [InlineData(LevelScript.SAME_LICZBY, '0', '9')]
    [InlineData(LevelScript.SAME_LITERY, 'A', 'Z')]
    [InlineData(0, '!', '}')]
    public void LiterkaLosujeZnakiWedlugTypuPoziomu(int typLiterek, char od, char doZnaku)
    {
        // The third row expects any character from '!' to '}' when "typLiterek" is 0.
        PlayerPrefs.SetInt("typLiterek", typLiterek);
        LiterkaScript literka = new LiterkaScript();
        literka.setLiterka(100, 30, 0);
        // With colour tags removed, each Takt must give exactly one character, because Single
        // throws otherwise.
        IEnumerable<char> znaki = Enumerable.Range(0, 30).Select(_ => Znaki(literka.Takt()).Single());
        Assert.All(znaki, znak => Assert.InRange(znak, od, doZnaku));
    }

    [Fact]
    public void LiterkaPokazujeLitereHaslaIPrzechodziZBieliPrzezZielenDoCzerni()
    {
        LiterkaScript literka = new LiterkaScript();
        literka.setLiterka(100, 30, 2, 'P');
        // This makes 101 calls. Call 1 is still empty, call 2 starts white, call 42 is mid green
        // and call 81 is dark green, so the next call, the 102nd, is the black one that ends it.
        List<string> takty = Enumerable.Range(0, 101).Select(_ => literka.Takt()).ToList();
        Assert.Equal("", takty[1]);
        Assert.StartsWith("<color=#FFFFFF>", takty[2]);
        Assert.Equal("<color=#17C417>P</color>", takty[42]);
        Assert.Equal("<color=#007F00>P</color>", takty[81]);
        Assert.False(literka.czySkonczylaa());
        Assert.Equal("<color=#000000>P</color>", literka.Takt());
        Assert.True(literka.czySkonczylaa());
    }

    [Fact]
    public void KolumnaHaslaPokazujeHasloWFazieDocelowej()
    {
        PlayerPrefs.SetInt("typLiterek", LevelScript.SAME_LICZBY);
        HasloScript kolumna = new HasloScript(2, "POLICE", 2, "kolumna0");
        while (!kolumna.takt()) Assert.DoesNotContain("POLICE", Znaki(kolumna.zwrocLancuch()));
        bool hasloWidac = false;
        // Within 1000 further ticks the word must show up at least once.
        for (int i = 0; i < 1000; i++)
        {
            kolumna.takt();
            hasloWidac |= Znaki(kolumna.zwrocLancuch()).Contains("POLICE");
        }
        Assert.True(hasloWidac);
    }
}
