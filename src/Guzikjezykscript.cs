using UnityEngine;

/// <summary>
/// Toggles the interface language stored in the PlayerPrefs key "lang" between the LangClass
/// values, then makes the menu on the Canvas object reload its texts.
/// </summary>
public class Guzikjezykscript : MonoBehaviour 
{
	public void onClick()//na guziku jest lang(uage) a nie ->
	{
		// With no stored value, a Polish system language switches to English and any other system
		// language switches to Polish.
		if(!PlayerPrefs.HasKey("lang"))// nie okreslono start po raz pierwszy
		{
			if(Application.systemLanguage.ToString()=="Polish")
			{
				PlayerPrefs.SetInt("lang",LangClass.ANGIELSKI);
			}
			else
			{
				PlayerPrefs.SetInt("lang",LangClass.POLSKI);
			}
		  przeladuj();
			return;
		}
		int wartosc = PlayerPrefs.GetInt("lang");
		Debug.Log("Zmiana jezyka. Aktualny:"+wartosc);
		bool jestPolskiJezykAktualnie=wartosc==LangClass.POLSKI;
		if(jestPolskiJezykAktualnie)
		{
			PlayerPrefs.SetInt("lang",LangClass.ANGIELSKI);
		}
		else
		{
			PlayerPrefs.SetInt("lang",LangClass.POLSKI);
		}
		przeladuj();
	}
	private void przeladuj()
	{
		MenuManager menu=GameObject.Find("Canvas").GetComponent<MenuManager>();
		menu.loadLanguage();
	}
}
