/// <summary>
/// Modes-page tween that registers as the static myScript and pops in through Packs_In.
/// </summary>
public class Tween_Mode : Tween_Packs
{
    public static Tween_Mode myScript;

    void Awake()
    {
        myScript = this;
    }

    public void modesPgeIn()
    {
        Packs_In();
    }
}
