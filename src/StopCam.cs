/*
 * Turns off camera following when mainCharacter enters this trigger, leaving the camera where it
 * is.
 */
using UnityEngine;

public class StopCam : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "mainCharacter")
        {
            GameObject.Find("mainCam").GetComponent<MainCamFollow>().follow = false;
        }
    }
}
