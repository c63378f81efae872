/*
 * When this object enters a trigger named instaDeathZone, the player loses one hope, returns to
 * the last checkpoint, hears the DeathZone sound and gets camera following turned back on.
 */
using UnityEngine;

public class InstaDeathZoneCollision : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "instaDeathZone") {
            CheckPointReset();
            GameObject.Find("mainCam").GetComponent<MainCamFollow>().follow = true;
        }
    }

    public void CheckPointReset()
    {
        GetComponentInParent<HealthHope>().HopeDecay(1);
        GetComponentInParent<HorizontalMovement>().InstaDeath();
        GameObject.Find("audio").GetComponent<AudioDriver>().SoundDriver("DeathZone", false, 1);
    }
}
