using UnityEngine;

/// <summary>
/// Pops the page or pop-up it sits on in from zero scale. The page tweens build on it.
/// </summary>
public class Tween_Packs : MonoBehaviour
{
    public void Packs_In()
    {
        transform.localScale = new Vector3(0, 0, 0);
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "time", .5f, "easetype", iTween.EaseType.easeOutBack));
    }
}
