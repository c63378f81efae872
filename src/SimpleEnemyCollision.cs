/*
 * Knocks the player back and costs one hope on every physics step of contact with an object tagged
 * simpleEnemy or swarmEnemy, playing a Knock sound each time. Update builds the base knock vector,
 * with an optional upward part. The collision handler points it away from the enemy, cuts it to a
 * third and flattens it for swarm enemies, then applies it as an impulse.
 */
using UnityEngine;

public class SimpleEnemyCollision : MonoBehaviour
{
    public float knockbackStrength;
    private Rigidbody2D rb;
    public bool upwardKnock;
    public float upwardKnockMultiplier;
    public HealthHope healthHope;
    private Vector2 knockVector;
    GameObject audioPlayer;

    // Start is called before the first frame update
    void Start()
    {
        audioPlayer = GameObject.FindGameObjectWithTag("audioPlayer");
        healthHope = GetComponent<HealthHope>();
        rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // upwardKnockMultiplier scales the vertical part: a strength of 10 with a multiplier of
        // 0.5 gives (10, 5).
        if (upwardKnock)
        {
            knockVector = new Vector2(knockbackStrength,knockbackStrength*upwardKnockMultiplier);
        }
        else
        {
            knockVector = new Vector2(knockbackStrength,0);
        }
    }

    private void OnCollisionStay2D(Collision2D collision)
    {
        if (collision.gameObject.CompareTag("simpleEnemy") || collision.gameObject.CompareTag("swarmEnemy"))
        {
            // An enemy on the right pushes the player left. Against a swarm enemy with a strength
            // of 9, x becomes -3 and y becomes 0, giving (-3, 0).
            if (collision.transform.position.x > transform.position.x)
            {
                if (collision.gameObject.CompareTag("swarmEnemy"))
                {
                    knockVector.x = knockbackStrength * -1f / 3f;
                }
                else
                {
                    knockVector.x = knockbackStrength * -1f;
                }
            }
            else if (collision.gameObject.CompareTag("swarmEnemy"))
            {
                knockVector.x = knockbackStrength * 1f / 3f;
            }
            else
            {
                knockVector.x = knockbackStrength * 1f;
            }
            if (collision.gameObject.CompareTag("swarmEnemy")) { knockVector = new Vector2(knockVector.x, 0); }
            rb.AddForce(knockVector, ForceMode2D.Impulse);
            if (collision.gameObject.CompareTag("simpleEnemy") || collision.gameObject.CompareTag("swarmEnemy"))
            {
                healthHope.HopeDecay(1);
                audioPlayer.GetComponent<AudioDriver>().SoundDriver("Knock", false, 2);
            }
        } 
    }
}
