using UnityEngine;

/// <summary>
/// A column of 25 falling characters; a phase ends each time the first character finishes its life,
/// and takt() reports true once the phase count reaches the minimum.
/// </summary>
public class COLrandom : kolumna
{
//nuzne zmienne do kilku wystapien
	protected bool zakonczenie;//zmienna precyzujaca czy funkcja przyspieszajaca pojawianie sie dodatkowej literki zostala juz zastosowana
    protected bool czyDacSobieSiana; //zmienna sygnalizujaca zatrzymanie kolumny - ustawiana przez dajSeSianaSynek()
	protected string identyfiaktor; //zmienna przechowujaca nazwe obiektu na scenie do ktorego nalezy przekazac lancuch znaków
	protected int numerFazy; //licznik fazy podczas ktorej pojawiaja sie literki
	protected int minimalnaIloscFaz; //zmienna trzymajaca ilosc faz trwania pojedynczej kolumny
	protected int j; //zmienna pelni techniczna funkcje nie nalezy jej zmieniac
	protected int taktZyciaDlaCalejKolumny; //zmienna pelni techniczna funkcje nie nalezy jej zmieniac, podobnie jak kolejna deklaracja obiektu literki!
	protected LiterkaScript[] literki;  //literki kolumny
	public int minimalnyCzasZyciaKolumny=100;
	public int maksymalnyCzasZyciaKolumny=300;
    protected string lancuch = string.Empty;//zmienna ktora przechowa ostatni stan kolumny - bo takt moze zwrocic wartosc!
	//-------------------------------//
	//taktZyciaDlaCalejKolumny to  numer dopuszne do uaktywnienia literki i okreslenia czasu jej zycia
	protected int iloscLiterekWKolumnie=25; //liczba liter w kolumnie definiowana bez mozliwosci modyfikaji
	protected string[] Tablica=new string [25]; //tablica przechowujaca znaki kolumny
	//konstruktor


	public COLrandom(int minimalnaIloscFaz,string identyfiaktor)
	{
        this.identyfiaktor = identyfiaktor;
        this.minimalnaIloscFaz = minimalnaIloscFaz;
         literki = new LiterkaScript[iloscLiterekWKolumnie];
		int opoznienie = 0;
		// One life length is shared by every character of the column in a phase, drawn from 100 to
		// 299 ticks because the upper bound of the int Random.Range is excluded.
		taktZyciaDlaCalejKolumny= Random.Range(minimalnyCzasZyciaKolumny,maksymalnyCzasZyciaKolumny);
		// The constructor counts as phase 1, so a column needs minimalnaIloscFaz minus one
		// restarts of its first character before takt() returns true.
		numerFazy++;
		for (int i = 0; i < literki.Length; i++)
		{
			int roznica=Random.Range(0,7);
			// Each character starts 3 to 9 ticks after the one above, so the column fills
			// downward; with steps of 3, 5 and 8 the first three start at ticks 3, 8 and 16.
			opoznienie += roznica+3;
			literki[i] = new LiterkaScript();
			literki[i].setLiterka(taktZyciaDlaCalejKolumny,30,opoznienie);
		}
		for (int i = 0; i < iloscLiterekWKolumnie; i++)
		{
			Tablica[i]=" ";
		}
	}
	public string pobierzIndentyfikor()
	{
		return identyfiaktor;
	}
	//metody udostennone przez interface Kolumna
	public virtual bool takt()
	{
		for (int i = 0; i < literki.Length; i++)
		{

			if (!literki[i].czySkonczylaa())
			{
				Tablica[i]=literki[i].Takt();
			}
			else
			{

				// After dajSeSianaSynek(), a finished first character sets zakonczenie and from
				// then on no finished character is restarted, so the column drains and empties.
				if(czyDacSobieSiana&&i==0)
				{
					zakonczenie = true;
					continue;
				}
				else
				{
					if(i==0)
					{
						numerFazy++;
						Debug.Log("NUMER FAZY1 "+numerFazy);
					}
				}
					if (zakonczenie)
						continue;
				System.Random ran=new System.Random();

				int opoznienie;
				if (i != 0)
				{

					// Next(0) always returns 0, so a restarted character takes the delay of the
					// one above it.
					opoznienie =ran.Next(0)+literki[i-1].getOpoznienie();
				}
				else
				{
					taktZyciaDlaCalejKolumny = Random.Range(minimalnyCzasZyciaKolumny,maksymalnyCzasZyciaKolumny);
					opoznienie = Random.Range(100,400);
				}
				literki[i].setLiterka(taktZyciaDlaCalejKolumny,30,opoznienie);

	}
			//po sprawdzeniu czy jakaś literka kolumny wykonuje "cykl zywota" wywolane zostaje transferowanie znaczkow do tablicy
	}

		// The result is stored because the manager reads it later through zwrocLancuch(), after
		// takt() has already returned its bool.
		lancuch= utworzLancuch(j-1);
		if (numerFazy>= minimalnaIloscFaz)
		{
			return true;
		}
		return false;
	}


	protected string utworzLancuch(int aktywna)
	{
		string str= string.Empty;

			// The loop covers every row of Tablica; the argument is not used.
			for (int i = 0; i < iloscLiterekWKolumnie; i++)
			{
				str+=Tablica[i] + "\n";
			}


		return str;
	}

	public string zwrocLancuch()
	{
		return lancuch;
	}



	public void dajSeSianaSynek() //metoda umozliwiajaca stopowanie kolumny
	{

		czyDacSobieSiana = true;
	}

	/// <summary>
	/// A column counts as finished only when every one of its characters has finished.
	/// </summary>
	public bool czyKolumnaSkonczyla()
	{
		bool wynik = true;
		for (int i = 0; i < Tablica.Length; i++)
		{
			if(!literki[i].czySkonczylaa())
			{
				wynik=false;
			}
		}
		return wynik;
	}
}

public class COLrandomLiterka
{
	private bool litera_aktywna; //bool okreslajacy czy literka jest aktywna wyswietlana na ekranie
	private int pojawienie;
	private int czas_zycia;
	private int czas_zmiany;
	private int takt_losowania;
	private char znak;

 		//konstruktor podstawowy
	public COLrandomLiterka()
	{
	}
//metody
	public void ustaw(int opoznieniePojawiania )
	{
		//metoda ustawiajaca literke na poziomie zero
		pojawienie= opoznieniePojawiania;
		takt_losowania = Random.Range(3,7);
	}

	public void takt(int takt_ciagu)//metoda okreslajaca rytm zycia literki w ciagu oraz losowania znaku do wyswietlenia
	{
		if (litera_aktywna )
		{
			// Redrawing stops once takt_losowania reaches 15, and each draw raises it, so a
			// character changes only a few times and then stays.
			if (takt_ciagu % takt_losowania == 0  && takt_losowania < 15)
			{
				losuj();
			}

		}
		else
		{
			if (takt_ciagu >= pojawienie)
			{
				litera_aktywna = true;
			}
		}
	}


	private void losuj() // funkcja ktora losuje znak, wywolywana z takt()
	{
		takt_losowania = Random.Range(takt_losowania+1,takt_losowania+7);

		//definiuje zmienna pomocnicza
		int temporary = Random.Range(0,93);
		// The draw is 0 to 92, which gives codes 33 to 125, the printable ASCII range without
		// space and the final tilde.
		znak= (char)(33+temporary);
	}


	public char zwrocZnak()
	{
		return znak;
	}



}
