/*
 * Routes named sound requests to scene objects called "audioSource" plus the name, and gives each
 * name its own counter. SoundDriver finds the object, IndexRegulate advances that name's counter,
 * and the object's PlayingAudio receives the counter, the randomize flag and the sound count. The
 * counters live on this component, so each AudioDriver instance keeps its own rotation.
 */
using UnityEngine;

public class AudioDriver : MonoBehaviour
{
    /// <summary>
    /// Each counter starts at 1, so the first call for a name returns 2 and later calls run 3, 4,
    /// 1, 2 and so on.
    /// </summary>
    private float jumpIndex = 1;
    private float boostIndex = 1;
    private float knockIndex = 1;
    private float deathZoneIndex = 1;
    private float groundHitIndex = 1;
    private float SETriggerIndex = 1;
    private float DeathIndex = 1;
    private float TextIndex = 1;
    private float SwarmIndex = 1;
    private float HappyIndex = 1;
    public GameObject specificAudioSource;

    public void SoundDriver(string audioSourceSpecifier, bool randomizeOrNot, float numberSounds)
    {
        // The lookup runs on every call, and specificAudioSource holds only the most recently
        // found object.
        specificAudioSource = GameObject.Find("audioSource"+audioSourceSpecifier);
        specificAudioSource.GetComponent<PlayingAudio>().AudioSourcePlay(IndexRegulate(audioSourceSpecifier), randomizeOrNot, numberSounds);
    }

    /// <summary>
    /// Increments the counter for a known name and wraps past 4 back to 1: from 4, adding 1 gives
    /// 5, which resets to 1.
    /// </summary>
    private float IndexRegulate(string audioSourceSpecifier)
    {
        if (audioSourceSpecifier == "Jump")
        {
            jumpIndex = jumpIndex + 1;
            if (jumpIndex > 4)
            {
                jumpIndex = 1;
            }
            return jumpIndex;
        }
        if (audioSourceSpecifier == "Boost")
        {
            boostIndex = boostIndex + 1;
            if (boostIndex > 4)
            {
                boostIndex = 1;
            }
            return boostIndex;
        }
        if (audioSourceSpecifier == "Knock")
        {
            knockIndex = knockIndex + 1;
            if (knockIndex > 4)
            {
                knockIndex = 1;
            }
            return knockIndex;
        }
        if (audioSourceSpecifier == "DeathZone")
        {
            deathZoneIndex = deathZoneIndex + 1;
            if (deathZoneIndex > 4)
            {
                deathZoneIndex = 1;
            }
            return deathZoneIndex;
        }
        if (audioSourceSpecifier == "GroundHit")
        {
            groundHitIndex = groundHitIndex + 1;
            if (groundHitIndex > 4)
            {
                groundHitIndex = 1;
            }
            return groundHitIndex;
        }
        if (audioSourceSpecifier == "SETrigger")
        {
            SETriggerIndex = SETriggerIndex + 1;
            if (SETriggerIndex > 4)
            {
                SETriggerIndex = 1;
            }
            return SETriggerIndex;
        }
        if (audioSourceSpecifier == "Death")
        {
            DeathIndex = DeathIndex + 1;
            if (DeathIndex > 4)
            {
                DeathIndex = 1;
            }
            return DeathIndex;
        }
        if (audioSourceSpecifier == "Text")
        {
            TextIndex = TextIndex + 1;
            if (TextIndex > 4)
            {
                TextIndex = 1;
            }
            return TextIndex;
        }
        if (audioSourceSpecifier == "Swarm")
        {
            SwarmIndex = SwarmIndex + 1;
            if (SwarmIndex > 4)
            {
                SwarmIndex = 1;
            }
            return SwarmIndex;
        }
        if (audioSourceSpecifier == "Happy")
        {
            HappyIndex = HappyIndex + 1;
            if (HappyIndex > 4)
            {
                HappyIndex = 1;
            }
            return HappyIndex;
        }
        // Reached only when the name matches none of the ten cases above; this object's own
        // AudioSource plays, and the returned 0 is passed on to PlayingAudio.
        GetComponent<AudioSource>().Play();
        return 0;
    }
}
