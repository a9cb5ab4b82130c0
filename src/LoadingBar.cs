/*
 * Component with a static instance that loads a scene by build index through SceneManager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadingBar : MonoBehaviour
{
    public static LoadingBar _inst;

    void Awake()
    {
        _inst = this;
    }

    public void LoadScene(int buildIndex)
    {
        SceneManager.LoadScene(buildIndex);
    }
}
