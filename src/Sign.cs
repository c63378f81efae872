/*
 * The first time mainCharacter is inside this trigger, shows textToWrite in the Textbox with
 * waitTime passed along; activated stops it from showing again.
 */
using UnityEngine;

public class Sign : MonoBehaviour
{
    public string textToWrite;
    bool activated;
    public float waitTime; 
    // Start is called before the first frame update
    void Start()
    {
        activated = false;
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.name == "mainCharacter" && !activated) {
            activated = true;
            GameObject.Find("Textbox").GetComponent<Text>().WriteText(textToWrite, waitTime);
        }
    }
}
