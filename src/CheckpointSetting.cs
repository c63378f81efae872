/*
 * When mainCharacter enters, hands this trigger's position and checkpointHierarchy to the player's
 * HorizontalMovement, which keeps only higher-ranked checkpoints.
 */
using UnityEngine;

public class CheckpointSetting : MonoBehaviour
{
    public int checkpointHierarchy;
    GameObject Player;

    void Start()
    {
        Player = GameObject.FindGameObjectWithTag("Player");
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "mainCharacter")
        {
            Player.GetComponent<HorizontalMovement>().CheckpointUpdate(transform.position, checkpointHierarchy);
        }
    }
}
