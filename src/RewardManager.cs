/*
 * Shows each level's earned stars from GameData.lvlStars and the coin reward of
 * DontDestoryV.currentLevel.
 */
using UnityEngine;
using UnityEngine.UI;

public class RewardManager : MonoBehaviour
{
    // Index i is level i: its earned star images, and its coin reward.
    public starDisImgs[] lvlStarImgs;
    public int[] lvlRewards = { 500, 600, 700, 800, 900, 1000, 1200, 1400, 1600, 1800, 2000, 2500, 3000, 3500, 4000 };
    public Text txt_reward;

    public void MenuStarssystem()
    {
        for (int i = 0; i < lvlStarImgs.Length; i++)
        {
            for (int k = 0; k < lvlStarImgs[i].imgs.Length; k++)
            {
                // With two stars for a level, images 0 and 1 turn on and image 2 turns off.
                lvlStarImgs[i].imgs[k].gameObject.SetActive(k < GameDataHandler.Instance.GameData.lvlStars[i]);
            }
        }
    }

    public void LvlRewardInfo()
    {
        // The current level indexes lvlRewards directly, so level 2 shows 700 and a level outside
        // 0 to 14 throws.
        txt_reward.text = lvlRewards[DontDestoryV.currentLevel].ToString();
    }
}
