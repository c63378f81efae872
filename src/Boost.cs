/*
 * Gives the player one horizontal impulse while airborne when W is held, in the last direction
 * chosen with A or D. Ground contact reported by FeetCollision and the exit from any collision
 * both set boostYet, which decides whether a boost can fire.
 */
using UnityEngine;

public class Boost : MonoBehaviour
{
    public float boostSpeed;
    private string directionTrack = "right";
    FeetCollision feetCollision;
    public bool boostYet;
    Rigidbody2D myRB;
    GameObject audioPlayer;
    Vector2 boostVector;

    // Start is called before the first frame update
    void Start()
    {
        // boostSpeed is read only here, so later changes to it do not change the impulse.
        boostVector = new Vector2(boostSpeed, 0);
        myRB = GetComponent<Rigidbody2D>();
        feetCollision = GameObject.Find("feet").GetComponent<FeetCollision>();
        audioPlayer = GameObject.FindGameObjectWithTag("audioPlayer");
    }

    // Update is called once per frame
    void Update()
    {
        BoostCheck();
    }

    void BoostCheck()
    {
        // While the feet report ground, boostYet stays true, so no boost can fire from the ground.
        if (feetCollision.feetTouchGround)
        {
            boostYet = true;
        }
        if (Input.GetKey(KeyCode.W) && boostYet == false)
        {
            boostYet = true;
            if (directionTrack == "right")
            {
                BoostMovement(1);
            }
            else
            {
                BoostMovement(-1);
            }
        }
        if (Input.GetKey(KeyCode.A)) { directionTrack = "left"; } else if (Input.GetKey(KeyCode.D)) { directionTrack = "right"; }
    }

    /// <summary>
    /// Leaving any collision re-arms the boost; if the feet are still on ground, the next Update
    /// sets it back to true.
    /// </summary>
    private void OnCollisionExit2D(Collision2D collision)
    {
        boostYet = false;
    } 

    public void BoostMovement(float directionMul)
    {
        audioPlayer.GetComponent<AudioDriver>().SoundDriver("Boost", false, 2);
        // directionMul is 1 or -1, so a boostSpeed of 10 gives an impulse of (10, 0) or (-10, 0).
        myRB.AddForce(boostVector * directionMul, ForceMode2D.Impulse);
    }
}
