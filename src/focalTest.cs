using UnityEngine;

public class focalTest : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Moves 0.00001 units along local x per frame, so the drift depends on frame rate.
        transform.Translate(.00001f, 0, 0);
    }
}
