using UnityEngine;

/// <summary>
/// Scales the light to hope, shrinking it slowly and snapping upward, and flickers intensity when
/// matched.
/// </summary>
public class LightHopeIndicator : MonoBehaviour
{
    HealthHope healthHope;
    Light mylight;
    // Start is called before the first frame update
    void Start()
    {
        mylight = GetComponent<Light>();
        healthHope = GameObject.Find("mainCharacter").GetComponent<HealthHope>();
    }

    // Update is called once per frame
    void Update()
    {
        // While the range is above hope by more than 0.05, it shrinks toward hope each step.
        if (mylight.range - healthHope.myHope > .05)
        {
            mylight.range -= .01f;
        }
        else if (mylight.range != healthHope.myHope)
        {
            mylight.range = healthHope.myHope;
        }
        else { mylight.intensity = Random.Range(healthHope.myHope - .1f, healthHope.myHope + .5f); }
    }
}
