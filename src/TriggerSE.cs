/*
 * When mainCharacter enters, starts the linked enemy's patrol by setting its triggered flag. The
 * flag is set on every entry, but the SETrigger sound plays only on the first.
 */
using UnityEngine;

public class TriggerSE : MonoBehaviour
{
    public GameObject mySE;
    bool played;

    // Start is called before the first frame update
    void Start()
    {
        played = false;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "mainCharacter")
        {
            mySE.GetComponent<SimpleEnemyMovement>().triggered = true;
            if (!played)
            {
                GameObject.Find("audio").GetComponent<AudioDriver>().SoundDriver("SETrigger", false, 1);
                played = true;
            }
        }
    } 

}
