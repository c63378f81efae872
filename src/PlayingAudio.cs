/*
 * Plays one of four assigned AudioSources chosen by the number AudioDriver passes in, folding that
 * number down when fewer sounds exist. When randomizeOrNot is true it plays this object's own
 * AudioSource instead.
 */
using UnityEngine;

public class PlayingAudio : MonoBehaviour
{
    public AudioSource audioSource1;
    public AudioSource audioSource2;
    public AudioSource audioSource3;
    public AudioSource audioSource4;
    private AudioSource myAudioSource;
    public float audioSourceNumber;

    public void AudioSourcePlay(float soundSourceNumber, bool randomizeOrNot, float numberSounds)
    {
        myAudioSource = GetComponent<AudioSource>();
        audioSourceNumber = soundSourceNumber;
        // With numberSounds 2, a 3 maps to 1 and a 4 maps to 2, so a counter cycling 2, 3, 4, 1
        // plays sources 2, 1, 2, 1. With numberSounds 1, any number above 1 becomes 1.
        if (audioSourceNumber > numberSounds && (numberSounds == 1 || numberSounds == 4))
        {
            audioSourceNumber = 1;
        } 
        else if(audioSourceNumber > numberSounds && numberSounds == 2 && soundSourceNumber == 3)
        {
            audioSourceNumber = 1;
        } 
        else if (audioSourceNumber > numberSounds && numberSounds == 2 && soundSourceNumber == 4)
        {
            audioSourceNumber = 2;
        }
        if (!randomizeOrNot)
        {
            if (audioSourceNumber == 1)
            {
                audioSource1.Play();
                return;
            }
            if (audioSourceNumber == 2)
            {
                audioSource2.Play();
                return;
            }
            if (audioSourceNumber == 3)
            {
                audioSource3.Play();
                return;
            }
            if (audioSourceNumber == 4)
            {
                audioSource4.Play();
                return;
            }
        }
        else { myAudioSource.Play(); }
    }
}
