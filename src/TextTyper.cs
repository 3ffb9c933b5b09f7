/*
 * Reveals message one character at a time into a UI Text, starting from Start.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
public class TextTyper : MonoBehaviour
{

    public string message;
    public Text textComp;
    public float letterPause = 0.5f;
    // Use this for initialization
    void Start()
    {
        StartCoroutine(TypeText());
    }

    IEnumerator TypeText()
    {
        foreach (char letter in message.ToCharArray()) // list of string to char
        {
            textComp.text += letter;
            // Letters are appended to any existing text; a 10-letter message at 0.5 s shows its
            // last letter after 4.5 s.
            yield return new WaitForSeconds(letterPause);
        }
    }

}
