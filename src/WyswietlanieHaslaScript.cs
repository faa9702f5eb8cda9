using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sits on the Text of the "wpisywanie" scene and shows the typed answer, then the result letter
/// by letter.
/// </summary>
public class WyswietlanieHaslaScript : MonoBehaviour
{
    public WpisywanieScript wpisywanie;

    void Update()
    {
        // checkResult also starts the scene change once the answer has been judged.
        GetComponent<Text>().text = wpisywanie.zwrocHaslo() + wpisywanie.checkResult();
    }
}
