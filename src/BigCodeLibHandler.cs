/*
 * Singleton set in Awake that passes toast text to the Android plug-in.
 */
using UnityEngine;

public class BigCodeLibHandler : MonoBehaviour
{
    public static BigCodeLibHandler Instance;

    void Awake()
    {
        Instance = this;
    }

    public void ShowToast(string text)
    {
        AndroidPlugin.ShowToast(text);
    }
}
