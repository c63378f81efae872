/*
 * Once triggered, which TriggerSE does, walks the enemy back and forth along x between pointA and
 * pointB and publishes its facing as the string left or right. Each Update first swaps the target
 * when the enemy is close to it, then steps toward the current target.
 */
using UnityEngine;

public class SimpleEnemyMovement : MonoBehaviour
{
    public float movementSpeed;
    public string direction;
    public Vector2 pointA;
    public Vector2 pointB;
    public bool posIsPointA;
    public bool triggered;
    Vector2 currentPointOfComparison;

    // Start is called before the first frame update
    void Start()
    {
        // With posIsPointA set, pointA becomes the starting position, so the patrol starts from
        // where the enemy stands and heads for pointB.
        if (posIsPointA) { pointA = transform.position; }
        triggered = false;
        currentPointOfComparison = pointB;
    }

    // Update is called once per frame
    void Update()
    {
        if (triggered)
        {
            SwitchingBetweenPoints();
            Moving();
        }
    }

    void SwitchingBetweenPoints()
    {
        // Only x is compared, with a 0.9-unit threshold: at x 4.5 with a target at 5, the distance
        // is 0.5 and the target switches.
        if (Mathf.Abs(transform.position.x - currentPointOfComparison.x) < .9) {
            if (currentPointOfComparison == pointB)
            {
                currentPointOfComparison = pointA;
            }
            else if (currentPointOfComparison == pointA)
            {
                currentPointOfComparison = pointB;
            }
        }
    }

    void Moving()
    {
        if (transform.position.x > currentPointOfComparison.x)
        {
            direction = "left";
            transform.Translate(movementSpeed * Time.deltaTime * transform.right * -1);
        }else
        {
            direction = "right";
            transform.Translate(movementSpeed * Time.deltaTime * transform.right);
        }
    }
}
