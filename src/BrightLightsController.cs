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
            // G switches between dark and lit.
            activated = !activated;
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
