/*
 * Does nothing: both Start and Update are empty.
 */
using UnityEngine;

public class HopePow : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
