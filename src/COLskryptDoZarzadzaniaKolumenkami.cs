/*
 * Runs the column rain scene. Start reads the level settings from PlayerPrefs and passes them to
 * prepare, which builds password columns (HasloScript) and plain random columns (COLrandom) and
 * binds each one to a scene object name. The maszynaLosujaca coroutine then ticks every column
 * about 25 times a second and copies each column's text into that object's Text component. When
 * every column has reached its phase count, all of them are told to stop, and once their letters
 * have all finished the input scene is loaded.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class COLskryptDoZarzadzaniaKolumenkami : MonoBehaviour
{
	


	private COLrandom[] kolumnyLosowe;
	private HasloScript[] kolumnyHaslane;
	/// <summary>
	/// Password columns come first and random columns after, and the coroutine treats them alike
	/// through kolumna.
	/// </summary>
	private kolumna[] wszystkieKolumny;
	private static string[] hasla;

	//parametry wejsciowe

	public void prepare(int numerPoziomu, string haslo, string doWpisania, int iloscAktywnychKolumn, int iloscKolumnZHaslem,int iloscPowtorzenHasla,int ileFazMaTrwacGra)
	{
		// Passwords arrive as one string separated by '^', so "A^B" gives two entries.
		hasla = haslo.Split('^');

		wszystkieKolumny = new kolumna[iloscAktywnychKolumn];



		// Collects distinct column indices in the order they are drawn. Together the two loops
		// draw all iloscAktywnychKolumn of them, so the list ends up as a random permutation, and
		// its first iloscKolumnZHaslem entries choose which scene columns get a password. Each
		// do-while redraws until it hits an unused index, so it can only end while unused indices
		// remain.
		System.Collections.ArrayList tablicaLossowan=new System.Collections.ArrayList ();
		for (int i = 0; i <iloscKolumnZHaslem; i++)
        {
            bool czyUmieszczono = false;
            do
            {
                int wylosowana = Random.Range(0, iloscAktywnychKolumn);
                czyUmieszczono = true;
                if (tablicaLossowan.Contains(wylosowana))
                    czyUmieszczono = false;
                if (czyUmieszczono)
                    tablicaLossowan.Add(wylosowana);

            } while (!czyUmieszczono);
        }


        for (int i = 0; i < iloscAktywnychKolumn-iloscKolumnZHaslem; i++)
        {
            bool czyUmieszczono = false;
            do
            {
                int wylosowana = Random.Range(0, iloscAktywnychKolumn);
                czyUmieszczono = true;
                if (tablicaLossowan.Contains(wylosowana))
                    czyUmieszczono = false;
                if (czyUmieszczono)
                    tablicaLossowan.Add(wylosowana);

            } while (!czyUmieszczono);
        }

		HasloScript[] kolumnyZHaslem=new HasloScript[iloscKolumnZHaslem];
		List<string> listaHasel = new List<string>(hasla);
		for (int debug = 0; debug < listaHasel.Count - 1; debug++)
		{
		    Debug.Log("Hasło numer " + (debug+1) + ": " + listaHasel[debug]);
		}
		Debug.Log("Liczba haseł w tym poziomie: " + listaHasel.Count);
        if(kolumnyZHaslem.Length<hasla.Length)
          {
              Debug.LogError("Uwaga! Haseł jest więcej niż kolumn haślanych!!");
          }
		// Each password is removed after use, so none repeats until the list runs out. The list is
		// then refilled from hasla and reuse begins.
		for (int i = 0; i < kolumnyZHaslem.Length; i++)
		{
		    if (listaHasel.Count == 0)
		    {
		        listaHasel = new List<string>(hasla);
			}
			int losowanieHasla = Random.RandomRange(0, listaHasel.Count-1);
			Debug.Log("Przydzielanie haseł do kolumn. Wylosowane hasło: " + losowanieHasla);
			// The display phase is drawn from 1 up to ileFazMaTrwacGra, and the scene object name
			// is built from the shuffled index, for example kolumna3.
			kolumnyZHaslem[i] = new HasloScript (ileFazMaTrwacGra,listaHasel[losowanieHasla],Random.Range(1,1+ileFazMaTrwacGra),"kolumna"+tablicaLossowan[i]);
			listaHasel.RemoveAt(losowanieHasla);

		}

		COLrandom[] kolumnyNiezawieraceHasel= new COLrandom[iloscAktywnychKolumn-iloscKolumnZHaslem];
		for (int i = 0; i < kolumnyNiezawieraceHasel.Length; i++)
		{
			kolumnyNiezawieraceHasel[i] = new COLrandom(ileFazMaTrwacGra,"kolumna"+tablicaLossowan[iloscKolumnZHaslem+i]);
		}

		for (int i = 0; i <wszystkieKolumny.Length ;i++)
		{
			if (i < iloscKolumnZHaslem)
			{
				wszystkieKolumny[i] = kolumnyZHaslem[i];
			}
			else
			{
				wszystkieKolumny[i] = kolumnyNiezawieraceHasel[i - iloscKolumnZHaslem];
			}
		}

	}
    // Use this for initialization
    void Start ()
    {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		int numerPoziomu = PlayerPrefs.GetInt("numer_poziomu");
		string haslo = PlayerPrefs.GetString("haslo");
		string doWpisania = PlayerPrefs.GetString("haslo_do_odgadnieca");
		int iloscKolumn = PlayerPrefs.GetInt("ilosc_kolumn");
		int iloscKolumnZHaslem = PlayerPrefs.GetInt("ilosc_kolumn_z_haslem");
		int iloscPowtorzenHasla = PlayerPrefs.GetInt("ilosc_powtorzen_hasla");
		int ileFazMatrwac=PlayerPrefs.GetInt("ile_faz");

	    Debug.Log("numerPoziomu  " + numerPoziomu);
	    Debug.Log("Haslo " + haslo);
	    Debug.Log("Haslo do ogadniecia  " + doWpisania);
	    Debug.Log("iloscKolumn " + iloscKolumn);
	    Debug.Log("iloscKolumnZHaslem  " + iloscKolumnZHaslem);
	    Debug.Log("iloscPowtorzenHasla " + iloscPowtorzenHasla);
	    Debug.Log("ileFazMatrwac" + ileFazMatrwac);

        prepare(numerPoziomu,haslo,doWpisania,iloscKolumn,iloscKolumnZHaslem,iloscPowtorzenHasla,ileFazMatrwac);


			StartCoroutine(maszynaLosujaca());
	}


	public void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{

			SceneManager.LoadScene("MenuMatrix");
		}
	}
	/// <summary>
	/// Each pass ticks every column, so the count reaches the column total only in a pass where
	/// every takt() reports its minimum phase count. From then on, every pass calls
	/// dajSeSianaSynek, which stops the columns from starting new rows, and the scene changes once
	/// czyKolumnaSkonczyla holds for all of them.
	/// </summary>
	IEnumerator maszynaLosujaca()
	{
		while(true)
		{
			int iloscKolumnKtoreOsiagnelyMinimalnaIloscFaz=0;
			for (int i = 0; i < wszystkieKolumny.Length; i++)
			{
				if(wszystkieKolumny[i].takt())
				{
					iloscKolumnKtoreOsiagnelyMinimalnaIloscFaz++;
				}
			}
			if(iloscKolumnKtoreOsiagnelyMinimalnaIloscFaz==wszystkieKolumny.Length)
			{
				bool czyZakonczonoKomunikaty = true;

				for (int i = 0; i < wszystkieKolumny.Length; i++)
                {
                    wszystkieKolumny[i].dajSeSianaSynek();
					if (!wszystkieKolumny[i].czyKolumnaSkonczyla())
					{
						czyZakonczonoKomunikaty = false;
					}
				}
				if (czyZakonczonoKomunikaty)
				{
					SceneManager.LoadScene("wpisywanie");
				}
			}
			//uruchamia wykonanie lancucha
			for (int i = 0; i < wszystkieKolumny.Length; i++)
			{
				string identyfikator = wszystkieKolumny[i].pobierzIndentyfikor();

				// Looks up the scene object by name on every pass, so that object must exist and
				// carry a Text component.
				GameObject.Find(identyfikator).GetComponent<Text>().text = wszystkieKolumny[i].zwrocLancuch();

			}

			yield return new WaitForSeconds(0.04f);
		}
	}
}
