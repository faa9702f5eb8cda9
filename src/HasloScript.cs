/*
 * A column that behaves like COLrandom but, in one chosen phase, shows a password as a run of
 * consecutive rows. The constructor rebuilds the letters made by the base constructor. takt
 * repeats the base refill logic while checking the current phase against fazaDocelowa, and when
 * they match, rows inside the password window get a fixed character instead of a random one.
 */
using UnityEngine;

public class HasloScript : COLrandom, kolumna
{
    private int fazaDocelowa;
    private string haslo;
    private int pozycjaPoczatkowaHasla;
    private int pozycjaPoczatkowa;




    public HasloScript(int minimalnaIloscFaz,string haslo,int fazaDocelowa,string identyfiaktor):base(minimalnaIloscFaz,identyfiaktor)
    {

        Debug.Log("Haslo wyswietlone w fazie "+fazaDocelowa);
        int opoznienie = 0;


		this.haslo=haslo;

		this.fazaDocelowa=fazaDocelowa;


		for (int i = 0; i < literki.Length; i++)
		{
        // After the base constructor, numerFazy is 1, so this branch runs for every row unless
        // fazaDocelowa is 1; in that case the password is placed already in the first phase.
        if(numerFazy!=fazaDocelowa)//bazowy kod do funkcjonowania
        {
                int roznica=Random.Range(0,7);
                opoznienie += roznica+3;
				literki[i] = new LiterkaScript();
				literki[i].setLiterka(taktZyciaDlaCalejKolumny,30,opoznienie);
			}
			else//kod dodatkowy
			{
				if(i==0)
				{
					taktZyciaDlaCalejKolumny = Random.Range(minimalnyCzasZyciaKolumny,maksymalnyCzasZyciaKolumny);
					// Keeps the whole password within the 25 rows: for a 5-letter password the
					// start is 0..19, so the last letter sits at row 23 at most.
					pozycjaPoczatkowaHasla=Random.Range(0,iloscLiterekWKolumnie-haslo.Length);
				}
				if(i>=pozycjaPoczatkowaHasla&&i<pozycjaPoczatkowaHasla+haslo.Length)
				{
										int roznica=Random.Range(0,10);
										opoznienie += roznica+5;
						literki[i] = new LiterkaScript();
						// Row i shows the password character at offset i minus the start, so a
						// start of 4 puts haslo[0] on row 4.
						literki[i].setLiterka(taktZyciaDlaCalejKolumny,30,opoznienie,haslo[i-pozycjaPoczatkowaHasla]);
				}
				else
				{
						int roznica=Random.Range(0,10);
										opoznienie += roznica+5;
												literki[i] = new LiterkaScript();
										literki[i].setLiterka(taktZyciaDlaCalejKolumny,30,opoznienie);
				}

			}


		}
		for (int i = 0; i < iloscLiterekWKolumnie; i++)
		{
			Tablica[i]=" ";
		}
	}


	public override bool takt()
	{
		for (int i = 0; i < literki.Length; i++)
		{

			if (!literki[i].czySkonczylaa())
			{
				Tablica[i]=literki[i].Takt();
			}
			else
			{
				if(czyDacSobieSiana&&i==0)
				{
					zakonczenie = true;
					continue;
				}
				else
				{
					if(i==0)
					{
						// Row 0 is handled first in each pass, so the phase count and, for a
						// password phase, the new start position are updated before the other rows
						// of that pass are refilled.
						numerFazy++;
						Debug.Log("NUMER FAZY1 "+numerFazy);
					}
				}
				if(numerFazy!=fazaDocelowa)
				{
					if (zakonczenie)
							continue;
						System.Random ran=new System.Random();

				int opoznienie;
				if (i != 0)
				{
					// ran.Next(0) always returns 0, so a refilled row takes the delay reported by
					// the row above.
					opoznienie =ran.Next(0)+literki[i-1].getOpoznienie();
				}
				else
				{
					taktZyciaDlaCalejKolumny = Random.Range(minimalnyCzasZyciaKolumny,maksymalnyCzasZyciaKolumny);
					opoznienie = Random.Range(0,400);
				}
				literki[i].setLiterka(taktZyciaDlaCalejKolumny,30,opoznienie);
			}
				else
				{

					//ta kolumna ma miec wyswietlane haslo na ekranie

						if (zakonczenie)
								continue;
						if(i==0)
						{
							taktZyciaDlaCalejKolumny = Random.Range(minimalnyCzasZyciaKolumny,maksymalnyCzasZyciaKolumny);
							pozycjaPoczatkowaHasla=Random.Range(0,iloscLiterekWKolumnie-haslo.Length);
						}

						if(i>=pozycjaPoczatkowaHasla&&i<pozycjaPoczatkowaHasla+haslo.Length)
						{
							System.Random ran=new System.Random();
							int opoznienie;
								if (i != 0)
								{
									opoznienie =ran.Next(0)+literki[i-1].getOpoznienie();
								}
								else
								{

									opoznienie = Random.Range(0,400);
								}
								literki[i].setLiterka(taktZyciaDlaCalejKolumny,30,opoznienie,haslo[i-pozycjaPoczatkowaHasla]);
						}
						else
						{

								System.Random ran=new System.Random();

								int opoznienie;
								if (i != 0)
								{

									opoznienie =ran.Next(0)+literki[i-1].getOpoznienie();
								}
								else
								{
									opoznienie = Random.Range(100,400);
								}
								literki[i].setLiterka(taktZyciaDlaCalejKolumny,30,opoznienie);
					}
			}
	}
			//po sprawdzeniu czy jakaś literka kolumny wykonuje "cykl zywota" wywolane zostaje transferowanie znaczkow do tablicy
	}
	lancuch= utworzLancuch(pozycjaPoczatkowa-1);
	if (numerFazy>= minimalnaIloscFaz)
	{
		return true;
	}
	return false;
}


}
