/*
 * Types an intro or closing text onto the "Tekst" UI element letter by letter, with a blinking
 * cursor, then moves on when the player clicks or presses Escape. Start chooses "textIN" when PK
 * is 1 and "textOUT" otherwise, appends it to FullText and starts typing. UpdateText runs
 * UpdateLine once per line while mainText grows. Update rebuilds the shown string every frame from
 * mainText, the cursor and the untyped remainder in BlankSpaces.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class WstepIKoniec : MonoBehaviour {

	private AudioSource Audio;
	private string textCursor;
	public string CursorCharacter = " █";
	public string AlternateCursorCharacter = " _";
	/// <summary>
	/// Seconds waited after each typed character.
	/// </summary>
	public float LetterInterval = 3.05f;
	public float EndLineWait = 0.1f;
	public bool alternateCursor = true;
	public bool runOnStart = true;
	public GameObject ObjectToUpdate;
	public List<string> FullText;
	private Text textComponent;
	private string BlankSpaces = string.Empty;
	private string mainText = string.Empty;
	private string closingTags = string.Empty;
	private bool running = true;

    /// <summary>
    /// Static and set in Init, then read by OnMouseDown to measure how long the screen has been
    /// open.
    /// </summary>
    public static float timeFromStart;
    private const int MIN_TIME_TO_SKIP = 2;

    // Use this for initialization
    void Start () {
		Init();
		
			if(PlayerPrefs.GetInt("PK") == 1)
				FullText.Add(PlayerPrefs.GetString("textIN"));
			else
				FullText.Add(PlayerPrefs.GetString("textOUT"));
			Run();

	}

    public void OnMouseDown()
    {
        bool canUseNextLevel = false;
        float tempTime = Time.time;
        Debug.Log("Czas od uruchomieni: " + timeFromStart + "s. Czas do kliknięcia: " + tempTime);
        float deltaTime = tempTime - timeFromStart;
        // Clicks less than two seconds after Init are ignored: with Init at 10.0 s, a click at
        // 11.5 s (delta 1.5) does nothing, while one at 12.5 s proceeds.
        if (deltaTime < MIN_TIME_TO_SKIP)
        {
            Debug.Log("Minęło za mało czasu na pominięcie. Zmierzony czas: " + deltaTime);
            canUseNextLevel = true;
        }
        if(!canUseNextLevel)
        {
            Debug.Log("nr poziomu" + PlayerPrefs.GetInt("numer_poziomu"));
            // PK 1 is the intro path, so it starts the first entry through uruchomPoziomPoTekscie.
            if (PlayerPrefs.GetInt("PK") == 1)
            {
                Debug.Log("Uruchamianie poziomu");
                MenuScript.Poziom[0].uruchomPoziomPoTekscie();
            }
            else
            {
                // The last level has no next entry in Poziom, which would be out of range.
                if (PlayerPrefs.GetInt("numer_poziomu") == MenuScript.Poziom.Length)
                {
                    Application.LoadLevel("MenuMatrix");
                    return;
                }
                Debug.Log("Uruchamianie następnego poziomu");
                MenuScript.Poziom[PlayerPrefs.GetInt("numer_poziomu")].uruchomPoziom();
            }
        }
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            OnMouseDown();
        }
        UpdateProperty();
    }

    void Init()
	{
        float tempTime = Time.time;
        Debug.Log(tempTime);
        timeFromStart = tempTime;
        Debug.Log("Start licznika. Wartość: " + timeFromStart);
        textCursor = CursorCharacter;
		// Needs a scene object named "Tekst" that carries a Text component.
		textComponent = GameObject.Find("Tekst").GetComponent<Text>();
		StartCoroutine(ChangeCursor());
	}

	IEnumerator ChangeCursor()
	{
		// The cursor swaps every half second. Once alternateCursor is false this loop ends, and
		// EnableAlternateCursor does not restart it.
		while(alternateCursor)
		{
			if(textCursor == CursorCharacter)
			{
				textCursor = AlternateCursorCharacter;
			}else
			{
				textCursor = CursorCharacter;
			}
			yield return new WaitForSeconds(0.5f);
		}
	}

	IEnumerator UpdateText()
	{
		foreach (string line in FullText)
		{
			if(!running)
			{
				yield break;
			}
			yield return StartCoroutine(UpdateLine(line));
		}
	}

	IEnumerator UpdateLine(string line)
	{
		if(!running)
		{
			yield break;
		}

		// An empty or null line adds only a line break and a short pause.
		if(string.IsNullOrEmpty(line))
		{
			mainText += "\n";
			yield return new WaitForSeconds(EndLineWait);
			yield break;
		}else
		{
			for (int i = 0; i < line.Length; i++)
			{
				if(!running)
				{
					yield break;
				}

				// The rest of the line is kept after the cursor inside black colour tags. For
				// "ABC" at i = 0, mainText gains "A" and BlankSpaces becomes
				// "<color=#000000>BC</color>".
				mainText += line[i];
				BlankSpaces = string.Empty;
				BlankSpaces +=  "<color=#000000>";
				BlankSpaces += line.Substring(i + 1);
				BlankSpaces +=  "</color>";
				yield return new WaitForSeconds(LetterInterval);
			}

			yield return new WaitForSeconds(EndLineWait);
			// A line break is added after each line except the final one. IndexOf matches by
			// value, so it finds the first equal line.
			if(FullText.IndexOf(line) != FullText.Count()-1)
			{
				mainText += "\n";
			}
		}
	}

	public void Run()
	{
		running = true;
		StartCoroutine(UpdateText());
	}

	public void Stop()
	{
		// The typing coroutines check this flag before each line and character, so typing stops
		// and the text shown so far stays.
		running = false;
	}

	public void EnableAlternateCursor()
	{
		alternateCursor = true;
	}

	public void DisableAlternateCursor()
	{
		alternateCursor = false;
		textCursor = CursorCharacter;
	}

	void Clear()
	{
		mainText = string.Empty;
	}

	void UpdateProperty()
	{
		textComponent.text = string.Format("{0}{1}{2}{3}", mainText, closingTags, textCursor, BlankSpaces);
	}
}
