/*
 * Waits 45 seconds after the component starts, then loads the scene at build index 2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Opening : MonoBehaviour
{
    /// <summary>
    /// Unity runs an IEnumerator Start as a coroutine, so the wait spans frames without blocking.
    /// </summary>
    private IEnumerator Start()
    {
        yield return new WaitForSeconds(45);
            SceneManager.LoadScene(2);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public static void Transition()
    {
    }
}
