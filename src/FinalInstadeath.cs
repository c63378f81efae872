/*
 * Sets the player's hope to zero while mainCharacter stays in this trigger, and HealthHope then
 * runs its death sequence.
 */
using UnityEngine;

public class FinalInstadeath : MonoBehaviour
{
    void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.name == "mainCharacter")
        {
            GameObject.Find("mainCharacter").GetComponent<HealthHope>().myHope = 0;
        }
    }
}
