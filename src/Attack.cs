using UnityEngine;

/// <summary>
/// Opens the player's box collider for an attack while S is held after a jump.
/// </summary>
public class Attack : MonoBehaviour
{
    GameObject mainCharacter;
    bool hitBoxActive;
    BoxCollider2D myBC;
    Jump jumpScript;
    // Start is called before the first frame update
    void Start()
    {
        mainCharacter = GameObject.Find("mainCharacter");
        jumpScript = mainCharacter.GetComponent<Jump>();
        myBC = mainCharacter.GetComponent<BoxCollider2D>();
        hitBoxActive = false;
    }

    // Update is called once per frame
    void Update()
    {
        // canAttack is set by a jump and cleared on landing, so only one attack per airborne
        // stretch.
        if (Input.GetKey(KeyCode.S) && jumpScript.canAttack) {
            Attacking();
            jumpScript.canAttack = false;
        }
        // The hitbox closes when S is let go.
        if (!Input.GetKey(KeyCode.S)) { hitBoxActive = false; }
        myBC.enabled = hitBoxActive;
    }

    void Attacking()
    {
        hitBoxActive = true;
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.tag == "simpleEnemy")
        {
            collision.GetComponent<SimpleEnemyAttacked>().Attacked();
        }
    }
}
