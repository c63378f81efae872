/*
 * Moves the player left or right with A or D, and remembers the highest-ranked checkpoint reached
 * so that InstaDeath can return the player there.
 */
using UnityEngine;

public class HorizontalMovement : MonoBehaviour
{
    public float speed;
    public FeetCollision feetCollision;
    public int lastCheckpointHierarchy;
    Vector2 checkpointPos;

    private void Start()
    {
        feetCollision = GameObject.Find("feet").GetComponent<FeetCollision>();
    }

    void FixedUpdate()
    {
        Move();
    }

    public void Move()
    {
        if (Input.GetKey(KeyCode.A))
        {
            // A wins when both keys are held, because of the early return; inside FixedUpdate,
            // Time.deltaTime gives the fixed timestep.
            transform.position += speed * transform.right * -1 * Time.deltaTime;
            return;
        }
        if (Input.GetKey(KeyCode.D))
        {
            transform.position += speed * transform.right * Time.deltaTime;
        }
    }

    public void CheckpointUpdate(Vector2 checkpointPosition, int checkpointHierarchy)
    {
        // The test is strictly greater, so a rank at or below the stored one never replaces it;
        // checkpointPos stays (0, 0) until a checkpoint is accepted.
        if (checkpointHierarchy > lastCheckpointHierarchy) {
            lastCheckpointHierarchy = checkpointHierarchy;
            checkpointPos = checkpointPosition;
        }
    }

    public void InstaDeath()
    {
        gameObject.transform.position = checkpointPos;
    }
}
