/*
 * Holds the game's level table as one static array, built once when the class is first used and
 * then read by other scripts. They index it with the level number stored in PlayerPrefs.
 */
using UnityEngine;

public class MenuScript : MonoBehaviour
{
    /// <summary>
    /// Entry i is built with i + 1 as its first argument, so level n sits at index n - 1. Callers
    /// use Poziom[n - 1] to run the current level and Poziom[n] for the next one: with n = 5,
    /// Poziom[4] reruns it and Poziom[5] starts level 6. Some entries pass through
    /// ustawKonkretnyTypLiterek, whose returned LevelScript is what gets stored.
    /// </summary>
    public static LevelScript[] Poziom =
    {
		new LevelScript(1, 1, 1, 1).ustawKonkretnyTypLiterek(LevelScript.SAME_LICZBY),
		new LevelScript(2, 2, 1, 1),
		new LevelScript(3, 1, 1, 1).ustawKonkretnyTypLiterek(LevelScript.SAME_LITERY),
		new LevelScript(4, 3, 3, 1),
		new LevelScript(5, 3, 3, 1),
		new LevelScript(6, 3, 3, 1),
		new LevelScript(7, 5, 5, 1),
		new LevelScript(8, 5, 3, 1),
		new LevelScript(9, 2, 1, 1).ustawKonkretnyTypLiterek(LevelScript.SAME_LITERY),
		new LevelScript(10, 7, 3, 1),
		new LevelScript(11, 7, 1, 2),
		new LevelScript(12, 7, 1, 1),
		new LevelScript(13, 7, 1, 1),
		new LevelScript(14, 5, 1, 1).ustawKonkretnyTypLiterek(LevelScript.SAME_LITERY),
		new LevelScript(15, 10, 5, 1),
		new LevelScript(16, 10, 3, 1),
		new LevelScript(17, 10, 1, 1),
		new LevelScript(18, 10, 1, 1),
		new LevelScript(19, 10, 1, 1),
		new LevelScript(20, 10, 1, 2),
		new LevelScript(21, 7, 1, 1).ustawKonkretnyTypLiterek(LevelScript.SAME_LICZBY),
		new LevelScript(22, 13, 5, 1),
		new LevelScript(23, 13, 3, 1),
		new LevelScript(24, 13, 3, 1),
		new LevelScript(25, 13, 1, 1),
		new LevelScript(26, 13, 1, 1),
		new LevelScript(27, 10, 1, 2),
		new LevelScript(28, 10, 6, 2),
		new LevelScript(29, 2, 2, 1).ustawKonkretnyTypLiterek(LevelScript.SAME_LITERY),
		new LevelScript(30, 10, 1, 1),
		new LevelScript(31, 13, 1, 1),
		new LevelScript(32, 13, 1, 1),
        new LevelScript(33, 15, 1, 3),
        new LevelScript(34, 15, 10, 1).ustawKonkretnyTypLiterek(LevelScript.SAME_LITERY),
        new LevelScript(35, 1, 1, 1).ustawKonkretnyTypLiterek(LevelScript.SAME_LITERY),
	};
}
