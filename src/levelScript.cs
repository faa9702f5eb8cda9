/*
 * Carries one level's settings from the level list into the game scenes through PlayerPrefs. The
 * constructor pulls the level's four texts from LangClass in the current language.
 * ustawKonkretnyTypLiterek can set the character set and returns the same object, so calls can be
 * chained. uruchomPoziom then checks access, writes every value under fixed keys and loads the
 * "Text" scene.
 */
using System;
using UnityEngine;

public class LevelScript : MonoBehaviour
{
   /// <summary>
   /// Character-set codes that LiterkaScript.losujLiterke reads back from the "typLiterek"
   /// preference. The default 0 selects the full printable range.
   /// </summary>
   public const  int SAME_LICZBY = 1;
   public const  int SAME_LITERY = 2;
    private int typLiterek = 0;

    private string nazwaPoziomu = "";
    private int iloscKolumnZHasulem;
    private float szybkoscOpadania;
    private String haslo;
    private String hasloDoZgadniecia;
    private int ileFaz;
    int ilePowtorzenHasla;
    private String textIN;
    private String textOUT;
    private int iloscPowtorzen;
    private int iloscKolumn;
    private int numerPoziomu;
    /// <summary>
    /// The texts are read once, here. A language change made after construction does not reach this
    /// object.
    /// </summary>
    public LevelScript(int numerPoziomu,int iloscAktywnychKolumn,int iloscKolumnZHaslem,int ileFazMaTrwacGra)
    {
        String[] d = LangClass.pobierzTekstyPoziomu(numerPoziomu);
        haslo = d[LangClass.HASLO];
        hasloDoZgadniecia = d[LangClass.HASLO_DO_ZGADNIECIA];
        textIN =   d[LangClass.TEKST_POCZATKOWY];
        textOUT = d[LangClass.TEKST_KONCOWY];
     
        ileFaz = ileFazMaTrwacGra;
        iloscKolumnZHasulem = iloscKolumnZHaslem;
        iloscKolumn = iloscAktywnychKolumn;
        this.numerPoziomu = numerPoziomu;
    }

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    }




    

    public void uruchomPoziom()
    {
        // The number is saved before the access check, so a refused level still leaves it in
        // "numer_poziomu".
        PlayerPrefs.SetInt("numer_poziomu", numerPoziomu);
        if (checkPlayerCanPlayInThisLevel(numerPoziomu) == false) return;
        string nazwa = LangClass.pobierzTekst(LangClass.Poziom);
        nazwa += PlayerPrefs.GetInt("numer_poziomu").ToString() + ":";
        // The blank line separates a title such as "Level 4:" from the opening text. When the
        // opening text is empty, the title is stored alone.
        if (textIN !="") nazwa += "\n\n";
        
        PlayerPrefs.SetString("haslo_do_odgadnieca", hasloDoZgadniecia);
        PlayerPrefs.SetString("haslo", haslo);
        PlayerPrefs.SetString("textIN", nazwa + textIN);
        PlayerPrefs.SetString("textOUT", textOUT);


        PlayerPrefs.SetInt("iloscPowtorzen", ilePowtorzenHasla);
        PlayerPrefs.SetInt("ilosc_kolumn_z_haslem", iloscKolumnZHasulem);
        PlayerPrefs.SetInt("ilosc_powtorzen_hasla", iloscPowtorzen);
        PlayerPrefs.SetInt("ile_faz", ileFaz);
        PlayerPrefs.SetInt("ilosc_kolumn", iloscKolumn);
        
        PlayerPrefs.SetInt("typLiterek", typLiterek);

        PlayerPrefs.SetInt("PK", 1);
        Application.LoadLevel("Text");
    }

    public bool checkPlayerCanPlayInThisLevel(int nrPoziomu)
    {
        // Levels 1 to 10 are always open. From level 11 up, "full_version" must be exactly 1;
        // otherwise "buyGameAlert" is set and the menu scene loads.
        if (nrPoziomu > 10 && PlayerPrefs.GetInt("full_version") != 1) {
            PlayerPrefs.SetInt("buyGameAlert", 1);
            Application.LoadLevel("MenuMatrix");
            return false;
        }
        return true;
    }


    public void uruchomPoziomPoTekscie()
    {
       
         

        Application.LoadLevel("Matrix1kolumna");
    }



    


    public LevelScript ustawKonkretnyTypLiterek(int typLiterki)
    {
       
        typLiterek = typLiterki;
        
        return this;
    }





}
