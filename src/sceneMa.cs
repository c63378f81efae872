/*
 * Loads the scene named by its argument, replacing the current one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class sceneMa : MonoBehaviour
{

    public void SceneSwap(string switchToScene)
    {
        SceneManager.LoadScene(switchToScene);
    }
}
