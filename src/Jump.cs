/*
 * Applies an upward impulse when Space is pressed with the feet on ground, plays a Jump sound and
 * allows one attack. canAttack is cleared again whenever the feet touch ground. The public enabled
 * flag, which HealthHope clears on death, stops both checks.
 */
using UnityEngine;

public class Jump : MonoBehaviour
{
    public float jumpHeight;
    Vector2 jumpingVector;
    Rigidbody2D rb2d;
    FeetCollision feetCollide;
    GameObject audioPlayer;
    public bool enabled;
    public bool canAttack;

    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();
        feetCollide = GameObject.Find("feet").GetComponent<FeetCollision>();
        audioPlayer = GameObject.FindGameObjectWithTag("audioPlayer");
        canAttack = false;
        enabled = true;
    }

    void Update()
    {
        if (enabled) { 
        AttackRegulate();
        JumpCheck();
        }
    }

    void AttackRegulate()
    {
        if (feetCollide.feetTouchGround) { canAttack = false; }
    }

    void JumpCheck() //"do I jump?"
    {
        // Rebuilt every frame, so a change to jumpHeight applies to the next jump.
        jumpingVector = new Vector2(0, jumpHeight);

        // GetKeyDown is true only on the frame of the press, so holding Space jumps once; on every
        // other frame the focal point's Y offset is set to 0.
        if (Input.GetKeyDown(KeyCode.Space) && feetCollide.feetTouchGround) { JumpUp(); } else { GameObject.Find("focalPoint").GetComponent<FocalMove>().GoalSetY(0); }
    }

    void JumpUp()
    {
        canAttack = true;
        rb2d.AddForce(jumpingVector, ForceMode2D.Impulse);
        audioPlayer.GetComponent<AudioDriver>().SoundDriver("Jump", false, 2);
    }
}
