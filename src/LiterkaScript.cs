/*
 * Animates one character cell of the falling-text effect, tick by tick. setLiterka resets the cell
 * with a delay, a lifetime and a number of random-character ticks, plus an optional fixed
 * character. Each Takt call returns "" until the delay passes. After that it returns the current
 * character wrapped in a rich-text colour tag that fades from white through green to black.
 * zmianaKoloru raises the finished flag on the tick that reaches the lifetime.
 */
using System;
using UnityEngine;

public class LiterkaScript
{
    private int typLiterki;
    private bool czySkonczyla;

    private int TaktyZyciaLiterki;
    private int TaktyLosowaniaLiterki;
    private int NumerTaktu;
    private int NumerTaktuWOczekiwaniu;
    private int LiczbaTaktowDoZmianyLiterki;
    private Char let;
    private int Opoznienie;
    private char literkaHasla = ')';
    public LiterkaScript()
    {
    }
    

    public void losujLiterke()
    {

        int liczba;
        // SAME_LICZBY gives '0' to '9' and SAME_LITERY gives 'A' to 'Z'. Any other type draws from
        // 33 to 125, '!' to '}', because Random.Range with ints excludes the upper bound.
        if (typLiterki == LevelScript.SAME_LICZBY) { liczba = UnityEngine.Random.Range(0, 10); let = (Char)(48 + liczba); }
        else if (typLiterki == LevelScript.SAME_LITERY) { liczba = UnityEngine.Random.Range(0, 26); let = (Char)(65 + liczba); }
        else { liczba = UnityEngine.Random.Range(0, 93); let = (Char)(33 + liczba); }
    }


    public void setLiterka(int TaktyZyciaLiterki, int TaktyLosowaniaLiterki, int Opoznienie)
    {
        typLiterki = PlayerPrefs.GetInt("typLiterek");
      
        NumerTaktuWOczekiwaniu = 0;
        LiczbaTaktowDoZmianyLiterki = 0;
        czySkonczyla = false;
        NumerTaktu = 0;
        this.TaktyZyciaLiterki = TaktyZyciaLiterki;
        this.TaktyLosowaniaLiterki = TaktyLosowaniaLiterki;
        this.Opoznienie = Opoznienie;
        literkaHasla = ')';

    }

    /// <summary>
    /// ')' marks "no fixed character". Passing ')' here therefore behaves like the three-argument
    /// overload.
    /// </summary>
    public void setLiterka(int TaktyZyciaLiterki, int TaktyLosowaniaLiterki, int Opoznienie, char literka)
    {
        setLiterka(TaktyZyciaLiterki, TaktyLosowaniaLiterki, Opoznienie);
        literkaHasla = literka;
    }

    public String Takt()
    {
        NumerTaktuWOczekiwaniu++;
        // The counter is set to 1 or 2 when a character is drawn. A new draw happens only once it
        // is back at 0, so the character changes every 2 or 3 ticks.
        if (NumerTaktuWOczekiwaniu > Opoznienie)
        {
            NumerTaktu++;
            if (NumerTaktu <= TaktyLosowaniaLiterki && LiczbaTaktowDoZmianyLiterki == 0)
            {
                LiczbaTaktowDoZmianyLiterki = UnityEngine.Random.Range(1, 3);
                losujLiterke();
            }
            else
                if (NumerTaktu <= TaktyLosowaniaLiterki) {
                LiczbaTaktowDoZmianyLiterki--;
                }
            else if (literkaHasla != ')')
            {
                let = literkaHasla;
            }
            return "<color=#" + zmianaKoloru() + ">" + let + "</color>";
        }
        else
            return "";
    }
    /// <summary>
    /// The colour comes from the ratio of tick to lifetime. Example: with a lifetime of 20 at tick
    /// 4, the ratio is 0.2, so m = 255 - 255*(0.2/0.3) = 85 = 0x55, giving "55C455". At ratio 0.8
    /// the green channel is 127, giving "007F00".
    /// </summary>
    private String zmianaKoloru()
    {
        float taki = (float)NumerTaktu / TaktyZyciaLiterki;
        String kolor = "";
        if (taki <= 0.1)
        {
            kolor += "FFFFFF";
        }
        else
            if (taki <= 0.3)
        {
            
            float ilosc = taki / 0.3f;
            float m = 255.0f - 255.0f * ilosc;
            
            int a = (int)m;
            
            String nex = a.ToString("X");
            if (nex.Length == 1) nex = "0" + nex;
            kolor += nex + "C4" + nex;
        }
        else if (taki <= 0.6)
        {
            kolor += "17C417";
        }
        else if (NumerTaktu < TaktyZyciaLiterki)
        {
            float b = taki - 0.6f;
            float ilosc = (b / 0.4f);
            float m = 255.0f - 255.0f * ilosc;
            int a = (int)m;
            String nex = a.ToString("X");
            if (nex.Length == 1) nex = "0" + nex;

            kolor += "00" + nex + "00";

        }
        else
        {
            czySkonczyla = true;
            kolor += "000000";
        }
        return kolor;

    }
    public bool czySkonczylaa()
    {
        return czySkonczyla;
    }

    public int getOpoznienie()
    {
        return Opoznienie;
    }

}
