using UnityEngine;

/// <summary>
/// Marks whether the final swarm has been triggered; HealthHope reads it to choose the ending.
/// </summary>
public class PassedMassiveSwarm : MonoBehaviour
{
    public bool passed;
    // Start is called before the first frame update
    void Start()
    {
        passed = false;
    }
}
