/*
 * Animates an Image's fill amount with iTween, which reports each value to OnFillUpdate on the
 * same object.
 */
using UnityEngine;
using UnityEngine.UI;

public class ValueTo : MonoBehaviour
{
    /// <summary>
    /// Tweens the fill amount of the Image on obj.
    /// </summary>
    public static void FillAmountTo(GameObject obj, float to, float time, float delay, iTween.EaseType easeType)
    {
        // The onupdate message can only reach OnFillUpdate if this component is on the target, and
        // it is added only once.
        if (!obj.GetComponent<ValueTo>())
        {
            obj.AddComponent<ValueTo>();
        }
        // The tween starts from the Image's current fillAmount, so obj needs an Image.
        iTween.ValueTo(obj, iTween.Hash("from", obj.GetComponent<Image>().fillAmount, "to", to, "time", time, "delay", delay, "easetype", easeType, "onupdate", "OnFillUpdate"));
    }

    void OnFillUpdate(float value)
    {
        GetComponent<Image>().fillAmount = value;
    }
}
