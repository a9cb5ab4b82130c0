/// <summary>
/// Levels-page tween that registers as the static myscript and pops in through Packs_In.
/// </summary>
public class Tween_Levels : Tween_Packs
{
    public static Tween_Levels myscript;

    void Awake()
    {
        myscript = this;
    }

    public void levelsin()
    {
        Packs_In();
    }
}
