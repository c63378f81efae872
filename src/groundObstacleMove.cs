using UnityEngine;

public class groundObstacleMove : MonoBehaviour
{
    public float scrollingSpeed;
    public float scrollingDirection;

    private Rigidbody2D rb;

    private Vector2 scrollingVector;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        // Computed once in Start; changing speed or direction later has no effect. Speed 3 with
        // direction -1 gives a force of (-3, 0).
        scrollingVector = new Vector2(scrollingSpeed*scrollingDirection, 0);
    }

    // Update is called once per frame
    void Update()
    {
        // Force is added per rendered frame, so the push grows with frame rate.
        rb.AddForce(scrollingVector, ForceMode2D.Force);
    }
}
