/// <summary>
/// Garage tween that registers itself as the static myscript and pops in through Packs_In.
/// </summary>
public class Tween_Garage : Tween_Packs
{
    public static Tween_Garage myscript;

    void Awake()
    {
        myscript = this;
    }

    public void AttributsIn()
    {
        Packs_In();
    }
}
