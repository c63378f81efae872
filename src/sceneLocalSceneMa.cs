using UnityEngine;

public class sceneLocalSceneMa : MonoBehaviour
{
    public string nameOfSceneToChangeTo;

    GameObject sceneManagement;

    // Start is called before the first frame update
    void Start()
    {
        // Requires an object tagged "sceneManagement"; the reference is found but never used here.
        sceneManagement = GameObject.FindGameObjectWithTag("sceneManagement");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

}
