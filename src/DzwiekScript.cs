using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps the music on/off choice in the PlayerPrefs key "muzyka" (1 on, 0 off, defaulting to 1),
/// applies it to the audio object at start, and flips it on each button click.
/// </summary>
public class DzwiekScript : MonoBehaviour {
	public GameObject audioSource;
    private bool soundToggle = true;
	void Start () {
		if(!PlayerPrefs.HasKey("muzyka"))
		{
			PlayerPrefs.SetInt("muzyka",1);
			Debug.Log("DzwiekScript || ustawianie wartosci domyslnej na prefsach");
		}
		int prefs=PlayerPrefs.GetInt("muzyka");
		Debug.Log("DzwiekScript || muzyka wczytano: "+prefs);
		if(prefs==0)
		{
			Debug.Log("DzwiekScript || UStawienia: Muzyka wylaczona");
			audioSource.SetActive(false);
			soundToggle = false;
		}
	}

    public void onClick()
    {
        if (soundToggle)
        {
            audioSource.SetActive(false);
			// Muting also sets the global listener volume, so every sound is silenced, not only
			// the music object.
			AudioListener.volume = 0;
            soundToggle = false;
			PlayerPrefs.SetInt("muzyka",0);
			Debug.Log("DzwiekScript || Wylaczono muzyke.");
        }
        else
        {
            audioSource.SetActive(true);
			AudioListener.volume=1;
            soundToggle = true;
			PlayerPrefs.SetInt("muzyka",1);
			Debug.Log("DzwiekScript || Wlaczono muzyke.");
        }
    }
}
