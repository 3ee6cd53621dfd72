/*
 * Loads a scene by its build index when LoadThatLevel is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EldavanLoadsALevel : MonoBehaviour
{
    public void LoadThatLevel(int level)
    {
        SceneManager.LoadScene(level);
    }
}
