/*
 * Drives one swarm creature toward the player along x at a speed drawn once between speedLower and
 * speedUpper. It hops on touching ground while the player is above it. AnimateSwarm reads this
 * speed to set its frame rate.
 */
using UnityEngine;

public class SwarmController : MonoBehaviour
{
    GameObject player;
    public float speedUpper;
    public float speedLower;
    public float speed;
    float direction;
    Rigidbody2D myRB;
    

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.Find("mainCharacter");
        speed = Random.Range(speedLower, speedUpper);
        myRB = GetComponent<Rigidbody2D>();
        
    }

    private void FixedUpdate()
    {
        if (player.transform.position.x > transform.position.x) { direction = 1; } else { direction = -1; }
        transform.Translate(new Vector2(direction * speed * Time.deltaTime, 0));
}
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (player.transform.position.y > transform.position.y && collision.gameObject.name=="ground")
        {
            // The hop impulse scales with speed: a speed of 1.2 gives an upward impulse of 0.6.
            myRB.AddForce(new Vector2(0, speed/2), ForceMode2D.Impulse);
        }
    }
}
