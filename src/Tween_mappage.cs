/// <summary>
/// Map-page tween that registers as the static myscript and pops in through Packs_In.
/// </summary>
public class Tween_mappage : Tween_Packs
{
    public static Tween_mappage myscript;

    void Awake()
    {
        myscript = this;
    }

    public void Mappagein()
    {
        Packs_In();
    }
}
