using UnityEngine;

/// <summary>
/// Shows the sprite for the current hope, indexed from 1, one frame behind the value.
/// </summary>
public class LightHopeIndicatorSprite : MonoBehaviour
{
    public Sprite[] sprites;
    public int myHope;
    public bool enabled;
    // Start is called before the first frame update
    void Start()
    {
        enabled = false;
        myHope = 1;
    }

    // Update is called once per frame
    void Update()
    {
        GetComponent<SpriteRenderer>().enabled = enabled;
        // Hope below 1 is clamped and the frame skipped, so sprites[0] shows hope 1 and the array
        // needs ten entries for hope 10.
        if (myHope < 1)  { myHope = 1; return; }
        else
        {
            GetComponent<SpriteRenderer>().sprite = sprites[myHope - 1];
        }
        myHope = GameObject.Find("mainCharacter").GetComponent<HealthHope>().myHope;
    }

}
