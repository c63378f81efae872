using UnityEngine;

/// <summary>
/// Works out a push direction away from the enemy's facing when it is attacked.
/// </summary>
public class SimpleEnemyAttacked : MonoBehaviour
{
    SimpleEnemyDirection directionSE;
    private Rigidbody2D rb;
    float addFDirection;
    // Start is called before the first frame update
    void Start()
    {
        rb = gameObject.GetComponent<Rigidbody2D>();
        directionSE = gameObject.GetComponent<SimpleEnemyDirection>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Attacked()
    {
        // Facing left gives +1 and any other value gives -1; the result is stored but not applied.
        if (directionSE.direction == "left") {
            addFDirection=1;
        }
        else
        {
            addFDirection = -1;
        }


    }
}
