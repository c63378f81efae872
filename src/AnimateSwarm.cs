/*
 * Cycles a swarm creature's sprite frames: a coroutine advances index at a rate taken from the
 * SwarmController speed, and Update wraps index back to zero and shows that frame.
 */
using System.Collections;
using UnityEngine;

public class AnimateSwarm : MonoBehaviour
{
    float speed;
    public Sprite[] animations;
    SpriteRenderer mySR;
    public int index;
    public bool enabled;
    // Start is called before the first frame update

    private void Start()
    {
        index = 0;
        speed = GetComponent<SwarmController>().speed;
        mySR = GetComponent<SpriteRenderer>();
        enabled = true;
        StartCoroutine(Animate());
    }

    // Update is called once per frame
    void Update()
    {
        if (index > animations.Length - 1) { index = 0; }
        mySR.sprite = animations[index];
    }
    IEnumerator Animate()
    {
        while (enabled)
        {
            // With speed 1 the wait is (2 - 1) / 10 = 0.1 seconds per frame, so faster swarms step
            // sooner.
            yield return new WaitForSeconds((2 - speed) / 10);
            index++;
        }
    }
}
