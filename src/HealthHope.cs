/*
 * Holds the player's hope value, which starts at 10 and is capped at 10 every frame. Other scripts
 * lower it through HopeDecay or set it directly. When it reaches 1 or less, HopeCheck runs a
 * one-time death sequence: it stops camera following, moves the camera and the player away, lowers
 * the music, disables Jump and shows a message chosen by whether the final swarm was passed.
 */
using UnityEngine;

public class HealthHope : MonoBehaviour
{
    public int myHope;
    bool diedSoundPlayed;
    void Start()
    {
        diedSoundPlayed = false;
        SetHope(10);
    }

    // Update is called once per frame
    void Update()
    {
        HopeCheck();
    }

    public void SetHope(int setValue)
    {
        myHope=setValue;
    }

    public void HopeDecay(int decayAmount)
    {
        myHope -= decayAmount;
    }

    void HopeCheck()
    {
        // diedSoundPlayed makes this block run only once, and a hope of exactly 1 already counts.
        if (myHope <= 1 && !diedSoundPlayed)
        {
            diedSoundPlayed = true;
            GameObject.Find("mainCam").GetComponent<MainCamFollow>().follow = false;
            GameObject.Find("mainCam").GetComponent<Transform>().position = new Vector3(100,17,-10);
            transform.position = new Vector3(10000,10000,1000);
            GameObject.Find("music1").GetComponent<AudioSource>().volume = .25f;
            GameObject.Find("mainCharacter").GetComponent<Jump>().enabled = false;
            if (GameObject.Find("swarmFinalTrigger").GetComponent<PassedMassiveSwarm>().passed) {
                GameObject.Find("audio").GetComponent<AudioDriver>().SoundDriver("Happy", false, 1);
                GameObject.Find("Textbox").GetComponent<Text>().WriteText("“When you’re at the end of your rope, tie a knot and hold on”", 200);
            }
            else{
                GameObject.Find("audio").GetComponent<AudioDriver>().SoundDriver("Death", false, 1);
                GameObject.Find("Textbox").GetComponent<Text>().WriteText("It's never easy", 200);
            }
                        
        }
        // The cap is applied after the check, so a value such as 12 is cut to 10.
        if(myHope > 10) { myHope = 10; }
    }

}
