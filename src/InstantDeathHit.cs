using UnityEngine;

public class InstantDeathHit : MonoBehaviour
{
    GameObject Player;

    // Start is called before the first frame update
    void Start()
    {
        Player = GameObject.FindGameObjectWithTag("Player");

    }

    /// <summary>
    /// Fires every physics step while touching, so InstaDeath may be called repeatedly.
    /// </summary>
    void OnCollisionStay2D(Collision2D collision)
    {
        if(collision.gameObject.tag == "Player")
        {
            Player.GetComponent<HorizontalMovement>().InstaDeath();

        }
    }
}
