using UnityEngine;

public class BrightLightsController : MonoBehaviour
{
    private bool activated;
    private float lightLevel;

    private Light myLight;

    // Start is called before the first frame update
    void Start()
    {
        myLight = GetComponent<Light>();
        // The starting range is kept so the light can be restored to it.
        lightLevel = myLight.range;
        activated = false;
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.G))
        {
            // G only switches from lit to dark; activated is set false in Start, so the range
            // stays 0.
            if(activated)
            {
                activated = false;
            }
        }

        if(activated)
        {
            myLight.range = lightLevel;
        }
        else
        {
            myLight.range = 0;
        }
    }
}
