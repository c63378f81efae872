/*
 * Moves the camera focal point toward the player plus an offset, smoothing over about one second
 * and keeping z at -10. The X offset follows A or D input, and the Y offset is set here each frame
 * and also by Jump through GoalSetY.
 */
using UnityEngine;

public class FocalMove : MonoBehaviour
{
    Vector3 velocity = Vector3.zero;
    public float camMovementSpeed;
    public float moveGoalX;
    public float moveGoalY;
    Vector3 goalPoint;
    Vector3 playerPos;

    void Update()
    {
        UpdatePosition();
        transform.position = new Vector3(transform.position.x, transform.position.y, -10);

    }



    void UpdatePosition()
    {
        playerPos = GameObject.Find("mainCharacter").transform.position;
        // goalPoint uses the offsets as they stand now, so the GoalSetX and GoalSetY calls below
        // take effect on the next frame.
        goalPoint = new Vector3(playerPos.x+moveGoalX, playerPos.y+moveGoalY);
        if (GameObject.FindGameObjectWithTag("feet").GetComponent<FeetCollision>().feetTouchGround) {
            GoalSetY(50);
            SmoothDamp();
        } else
        {
            GoalSetY(50);
            SmoothDamp();
        }
        if (Input.GetKey(KeyCode.A)) { GoalSetX(-.5f); }
        else if (Input.GetKey(KeyCode.D)) { GoalSetX(.5f); }
        else GoalSetX(0); ;
    }

    public void SmoothDamp()
    {
        // velocity persists between calls because SmoothDamp reads and updates it by ref; the 1f
        // is the smoothing time in seconds.
        transform.position = Vector3.SmoothDamp(transform.position, goalPoint, ref velocity, 1f);
    }

    public void GoalSetX(float x)
    {
        moveGoalX = x;
    }

    public void GoalSetY(float y)
    {
        moveGoalY = y;
    }
}
