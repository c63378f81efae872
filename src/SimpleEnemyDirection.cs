/*
 * Each frame, copies the direction from the parent's SimpleEnemyMovement, flips this sprite, and
 * sets the parent Animator's directionSE bool to true for left and false for any other value.
 */
using UnityEngine;

public class SimpleEnemyDirection : MonoBehaviour
{
    public string direction;

    // Update is called once per frame
    void Update()
    {
        direction = GetComponentInParent<SimpleEnemyMovement>().direction;
        if (direction == "left")
        {
            GetComponent<SpriteRenderer>().flipX = true;
            GetComponentInParent<Animator>().SetBool("directionSE", true);
        }
        else
        {
            GetComponent<SpriteRenderer>().flipX = false;
            GetComponentInParent<Animator>().SetBool("directionSE", false);
        }
    }
}
