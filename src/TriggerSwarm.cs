/*
 * On the first physics step that mainCharacter is inside this trigger, plays the Swarm and
 * SETrigger sounds and spawns four swarm creatures at the rock's starting position. The object
 * named swarmFinalTrigger also marks its PassedMassiveSwarm as passed, which HealthHope reads to
 * choose the death message.
 */
using UnityEngine;

public class TriggerSwarm : MonoBehaviour
{
    public GameObject swarmRock; //pivot point
    public GameObject swarmCreature;
    bool alreadySpawned;
    Vector3 SpawnPosition;
    Quaternion angle;

    // Start is called before the first frame update
    void Start()
    {
        alreadySpawned = false;
        angle = Quaternion.Euler(0, 0, 0);
        // Copied only in Start, so moving the rock later does not move the spawn point.
        SpawnPosition = new Vector3(swarmRock.transform.position.x, swarmRock.transform.position.y, swarmRock.transform.position.z);
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.name == "mainCharacter")
        {
            if (!alreadySpawned)
            {
                GameObject.Find("audio").GetComponent<AudioDriver>().SoundDriver("Swarm", false, 1);
                alreadySpawned = true;
                GameObject.Find("audio").GetComponent<AudioDriver>().SoundDriver("SETrigger", false, 1);
                Instantiate(swarmCreature, SpawnPosition, angle);
                Instantiate(swarmCreature, SpawnPosition, angle);
                Instantiate(swarmCreature, SpawnPosition, angle);
                Instantiate(swarmCreature, SpawnPosition, angle);

                if (gameObject.name == "swarmFinalTrigger") { gameObject.GetComponent<PassedMassiveSwarm>().passed = true; }
            }
        }
        
    }
}
