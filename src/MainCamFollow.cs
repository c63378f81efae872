/*
 * Places the camera at a fixed start without following. While follow is true, each frame snaps the
 * camera to the focal point's x and y at z -10, and camSize is reapplied to the orthographic size
 * every frame.
 */
using UnityEngine;

public class MainCamFollow : MonoBehaviour
{
    public GameObject focalPoint;
    public bool follow;
    public float camSize;
    float focalX;
    float focalY;

    void Start()
    {
        follow = false;
        transform.position = new Vector3(-54.8f,16.3f,-10);
    }

    void Update()
    {
        focalX = focalPoint.transform.position.x;
        focalY = focalPoint.transform.position.y;
        GetComponent<Camera>().orthographicSize = camSize;
        if (follow)
        {
            gameObject.transform.position = new Vector3(focalX, focalY, -10);
        }
    }
}
