/*
 * Checks a typed password against the one saved in PlayerPrefs under "haslo_do_odgadnieca" and
 * records the outcome in result: 0 means no answer yet, 1 wrong, 2 right. Start hooks the field's
 * end-of-edit event, which sets result and unlocks the next level on success. Each OnGUI call
 * routes value changes into tekst, which zwrocHaslo returns upper-cased. Another caller polls
 * checkResult, which reveals a message one character per call and starts przejdzDalej once, and
 * that coroutine later loads the next or current level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WpisywanieScript : MonoBehaviour {

    string tekst = string.Empty;
    string komunikat = string.Empty;
    bool czekajka;
    UnityEngine.UI.InputField input;
    string haslo_poprawne;
    int iloscPokazanychZnakow = 0;
    bool dupa = true;
    int result;
    bool klawiatura;

    void Start()
    {
        TouchScreenKeyboard.hideInput = true;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Debug.Log("WPISYWANIE HJAIODFAOISJFDOASJDIFOJIO");
        input = gameObject.GetComponent<InputField>();
        Debug.Log("gameObject.GetComponent<InputField>();");
        StartCoroutine(zaznaczPolePoChwili());
        haslo_poprawne = PlayerPrefs.GetString("haslo_do_odgadnieca");
        // The field is disabled first so the answer cannot change after submission. Both sides are
        // upper-cased, so the check ignores case. maxLevel is raised only when it does not already
        // exceed the current level: maxLevel 4 at level 4 becomes 5, while maxLevel 7 at level 4
        // stays 7.
        input.onEndEdit.AddListener((string val) =>
        {
                input.enabled = false;
                // The Enter check only logs and does not affect the result.
                if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
                {
                    Debug.Log("ENTER");
                }
                if (input.text.ToUpper() == haslo_poprawne.ToUpper()) {
                    result = 2;
                    int maksymalnyPoziom = PlayerPrefs.GetInt("maxLevel");
                    int numerPoziomu = PlayerPrefs.GetInt("numer_poziomu");
                    if (maksymalnyPoziom <= numerPoziomu)
                    {
                        Debug.Log("Pizda" + numerPoziomu + 1);
                        PlayerPrefs.SetInt("maxLevel", numerPoziomu + 1);
                    }
                    Debug.Log("Dobrze");
                }
                else
                {
                    result = 1;
                    Debug.Log("Zjeb z CIebie jest");
                }
        });
    }

    void OnGUI()
    {
        if (!klawiatura)
        {
            klawiatura = true;
        }
        // A fresh event object replaces onValueChanged on every GUI event, which drops earlier
        // listeners so SubmitName is the only one subscribed.
        InputField.OnChangeEvent changeEvent = new InputField.OnChangeEvent();
        changeEvent.AddListener(SubmitName);
        input.onValueChanged = changeEvent;
    }

    private void SubmitName(string arg0)
    {
        Debug.Log(arg0);
        tekst = arg0.ToUpper();
    }

    internal string zwrocHaslo()
    {
        return tekst;
    }

    /// <summary>
    /// Returns null until a result exists. After that, each call reveals one more character:
    /// "\nPassword correct" is fully shown after 17 calls. komunikat is set only once, so
    /// przejdzDalej starts only once.
    /// </summary>
    internal string checkResult()
    {

        
        if (komunikat == string.Empty) {
            if (result == 1)
            {
                komunikat = "\nPassword incorrect";
                StartCoroutine(przejdzDalej());
            }
            else if(result == 2)
            {
                komunikat = "\nPassword correct";
                StartCoroutine(przejdzDalej());
            }
        }
        if (result == 1 || result == 2)
        {
            // The counter stops at the message length, so Substring never reads past the end.
            if (iloscPokazanychZnakow < komunikat.Length)
            {
                iloscPokazanychZnakow++;
            }

            return komunikat.Substring(0, iloscPokazanychZnakow);
        }
        return null;
    }

    private void zaznaczPole()
    {
        Debug.Log("zaznaczPole();");
        input.Select();
        Debug.Log("select();");
        TouchScreenKeyboard.hideInput = true;
    }

    IEnumerator zaznaczPolePoChwili()
    {
        Debug.Log("zaznaczPolePoChwili;");
        // The field is selected only after a two-second delay.
        yield return new WaitForSeconds(2f);
        Debug.Log("Wait 2 second");
        zaznaczPole();
    }

    /// <summary>
    /// The first pass only sets czekajka, so the first level load happens on the second pass, four
    /// seconds after checkResult starts this coroutine. On success, a non-empty "textOUT" sets PK
    /// to 2 and opens the "Text" scene; otherwise Poziom[n] starts the next level. On failure,
    /// Poziom[n - 1] reruns the current level. The loop repeats every four seconds while this
    /// object lives.
    /// </summary>
    IEnumerator przejdzDalej()
    {
        while (true)
        {
            Debug.Log("weszłem");
            if (czekajka)
            {
                if (result == 2)
                {
                    if (PlayerPrefs.GetString("textOUT") != string.Empty)
                    {
                        PlayerPrefs.SetInt("PK", 2);
                        Application.LoadLevel("Text");
                    }
                    else
                    {
                        MenuScript.Poziom[PlayerPrefs.GetInt("numer_poziomu")].uruchomPoziom();
                    }
                }
                else if (result == 1)
                {
                    MenuScript.Poziom[PlayerPrefs.GetInt("numer_poziomu") - 1].uruchomPoziom();
                }
            }

            Debug.Log("ustawiam na true");
            czekajka = true;
            yield return new WaitForSeconds(4f);
        }
    }

    // Update is called once per frame
    public void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape reruns the current level at any time.
			MenuScript.Poziom[PlayerPrefs.GetInt("numer_poziomu") - 1].uruchomPoziom();
		}
	}
}
