/*
 * Tracks whether the feet trigger is resting on an object named ground, and plays a GroundHit
 * sound on entering ground or a rock-tagged collider. Any trigger exit clears the flag.
 */
using UnityEngine;

public class FeetCollision : MonoBehaviour
{
    public bool feetTouchGround; 
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "ground" || collision.tag == "rock")
        {
            GameObject.Find("audio").GetComponent<AudioDriver>().SoundDriver("GroundHit", false, 1);
        }
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.name == "ground")
        {
            feetTouchGround = true;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    { 
            feetTouchGround = false;
    }
}
