/*
 * Home-page tween: Menu_In pops the page in through Packs_In, and Menu_Out shrinks it to zero
 * scale in half a second.
 */
using UnityEngine;

public class Tween_Menu : Tween_Packs
{
    public static Tween_Menu myScript;

    void Awake()
    {
        myScript = this;
    }

    public void Menu_In()
    {
        Packs_In();
    }

    public void Menu_Out()
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "time", .5f, "easetype", iTween.EaseType.easeOutExpo));
    }
}
