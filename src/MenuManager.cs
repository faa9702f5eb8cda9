using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sits on the menu's "Canvas" object: shows the menu texts in the current language, the purchase
/// prompt after a blocked level, and starts the furthest level reached.
/// </summary>
public class MenuManager : MonoBehaviour
{
    /// <summary>
    /// Hidden by the scene until LevelScript.checkPlayerCanPlayInThisLevel sends the player back.
    /// </summary>
    public GameObject oknoZakupu;

    void Start()
    {
        loadLanguage();
        if (PlayerPrefs.GetInt("buyGameAlert") == 1)
        {
            PlayerPrefs.SetInt("buyGameAlert", 0);
            oknoZakupu.SetActive(true);
        }
    }

    public void loadLanguage()
    {
        bool pelnaWersja = PlayerPrefs.GetInt("full_version") == 1;
        foreach (string[] wpis in LangClass.MENU)
        {
            string[] tekst = wpis;
            // The purchased variants share their keys with MENU_KUP and MENU_OPIS.
            if (pelnaWersja && wpis == LangClass.MENU_KUP) tekst = LangClass.MENU_KUP_ZAKUPIONE;
            if (pelnaWersja && wpis == LangClass.MENU_OPIS) tekst = LangClass.MENU_OPIS_ZAKUPINE;
            GameObject.Find(wpis[0]).GetComponent<Text>().text = LangClass.pobierzTekst(tekst);
        }
    }

    public void graj()
    {
        // A new game has no "maxLevel" yet, and solving the last level stores one past it.
        int poziom = Math.Min(Math.Max(PlayerPrefs.GetInt("maxLevel"), 1), MenuScript.Poziom.Length);
        MenuScript.Poziom[poziom - 1].uruchomPoziom();
    }
}
