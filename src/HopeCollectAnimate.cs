using System.Collections;
using UnityEngine;

/// <summary>
/// Cycles pickup sprites with a short coroutine wait, so a frame change happens at most once per
/// frame.
/// </summary>
public class HopeCollectAnimate : MonoBehaviour
{
    public Sprite[] animations;
    SpriteRenderer mySR;
    public int index;
    public bool enabled;
    // Start is called before the first frame update

    void Start()
    {
        index = 0;
        mySR = GetComponent<SpriteRenderer>();
        enabled = true;
        StartCoroutine(Animate());
    }

    // Update is called once per frame
    void Update()
    {
        // Wraps the index before indexing so it never goes past the array.
        if (index > animations.Length-1) { index = 0; }
        mySR.sprite = animations[index];
    }
    IEnumerator Animate()
    {
        while (enabled)
        {
            yield return new WaitForSeconds(.005f);
            index++;
        }
    }
}
