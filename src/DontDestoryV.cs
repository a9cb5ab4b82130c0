/// <summary>
/// Static current level index, which RewardManager uses to pick a level's coin reward.
/// </summary>
public class DontDestoryV
{
    public static int currentLevel;
}
