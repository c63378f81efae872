/*
 * Each frame, applies the active flag by object name: the character's movement components follow
 * it, the square hides while it is set, and the text hides once Z is held.
 */
using UnityEngine;

public class Activation : MonoBehaviour
{

    public bool active;

    void Start()
    {
        // Starts cleared, so movement stays off until another script sets it.
        active = false;
    }
    void Update()
    {
        if(gameObject.name == "mainCharacter")
        {
            gameObject.GetComponent<Boost>().enabled = active;
            gameObject.GetComponent<HorizontalMovement>().enabled = active;
            gameObject.GetComponent<Jump>().enabled = active;
        }
        if(gameObject.name == "square")
        {
            if (active)
            {
                gameObject.active = false;
            }
            else
            {
                gameObject.active = true;
            }
        }
        if (gameObject.name == "text")
        {
            if (Input.GetKey(KeyCode.Z))
            {
                gameObject.active = false;
            }
        }
    }
}
