/*
 * Types a string onto the attached TextMeshPro label one character every textDelay seconds,
 * playing a text sound for each, then clears the label after waitTime.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class Text : MonoBehaviour
{
    private TextMeshProUGUI myTMP;

    public float textDelay;

    private void Start()
    {
        myTMP = GetComponent<TextMeshProUGUI>();

        // With an empty string the loop never runs, so this only clears the label after six
        // seconds.
        WriteText("", 6);
    }

    public void WriteText(string textToWrite, float waitTime)
    {
        StartCoroutine(WriteT(textToWrite, waitTime));
    }

    IEnumerator WriteT(string textToWrite, float waitTime)
    {
        int index = 0;
        string previousString = "";
        while (index != textToWrite.Length)
        {
            char myChar = textToWrite[index];
            myTMP.SetText(previousString + myChar);
            index += 1;
            previousString = previousString + myChar; 

            GameObject.Find("audio").GetComponent<AudioDriver>().SoundDriver("Text", false, 2);

            yield return new WaitForSeconds(textDelay);
        }
        yield return new WaitForSeconds(waitTime);
        myTMP.SetText("");

    }
}
