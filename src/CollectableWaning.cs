/*
 * Makes a collectable's light flicker until the player touches it, then stops the flicker and
 * widens the light once. Update rerolls the Light range every frame while wane is true. The first
 * collision with mainCharacter clears wane and enlarges the range, and once keeps that from
 * happening again.
 */
using UnityEngine;

public class CollectableWaning : MonoBehaviour
{
    /// <summary>
    /// Public, so other code can also stop the flicker by clearing it.
    /// </summary>
    public bool wane;
    bool once;
    // Start is called before the first frame update
    void Start()
    {
        wane = true;
        once = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (wane)
        {
            // Random.Range with float arguments includes both ends, so the range lands between 3.9
            // and 4.
            GetComponent<Light>().range = Random.Range(3.9f,4f);
        }
    }

    private void OnCollisionStay2D(Collision2D collision)
    {
        if (collision.gameObject.name == "mainCharacter" && !once)
        {
            // Set first so that the later OnCollisionStay2D calls made while contact lasts skip
            // this block.
            once = true;
            wane = false;
            // Each of these 33 lines adds 1, so a range of 3.95 at the moment of touch becomes
            // 36.95.
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
            GetComponent<Light>().range += 1;
        }
    }
}
