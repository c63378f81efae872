/*
 * On Z, starts play: enables the indicator sprite, sets active on the player and cube, turns on
 * camera follow, then disables itself so this runs once.
 */
using UnityEngine;

public class UI : MonoBehaviour
{

    public GameObject player;
    public GameObject cube;
    public GameObject indicator;

    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Z))
        {
            indicator.GetComponent<LightHopeIndicatorSprite>().enabled = true;
            player.GetComponent<Activation>().active = true;
            cube.GetComponent<Activation>().active = true;
            GameObject.Find("mainCam").GetComponent<MainCamFollow>().follow = true;
            GetComponent<UI>().enabled = false;
        }
    }
}
