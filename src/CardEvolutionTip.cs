/*
 * Fills a set of tip labels with the evolution requirements for a card: the required tier level
 * and, on the later labels, the quality name of the material card. UpdateEvolutionTipInfo writes
 * the labels, and CheckCardQualityName turns a raw quality into the name it shows.
 */
using UnityEngine;

/// <summary>
/// 卡牌进化角色层数需求与进化条件提示类
/// </summary>
public class CardEvolutionTip : MonoBehaviour {

    /// <summary>
    /// 进化提示Label
    /// </summary>
    public UILabel[] info = null;

    // Use this for initialization
    void Start () {
    
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// 更新卡牌进化角色层数需求与进化条件提示。
    /// </summary>
    /// <param name="level">被进化卡牌的阶级</param>
    public void UpdateEvolutionTipInfo(int level, int quality) {

        for (int i = 0, count = info.Length; i < count; i++ ) {
            // The first five labels show only the tier. Labels from index 5 onward add the quality
            // name, so with seven labels, indices 5 and 6 show both.
            if (i < 5) {
                info[i].text = string.Format("至少{0}阶层", level);//角色层数
            } else {
                info[i].text = string.Format("一张至少{0}阶层{1:s}品质同角色卡牌", level, CheckCardQualityName(quality));//材料卡牌品质
            }
        }
    }

    private string CheckCardQualityName(int quality) {
        // The raw quality is normalized first; normalized values outside 1 to 5 give an empty
        // name.
        quality = GameUtils.getQuality(quality);
        string str = string.Empty;
        switch (quality) {
            case 1:
                str = "白色";
                break;
            case 2:
                str = "绿色";
                break;
            case 3:
                str = "蓝色";
                break;
            case 4:
                str = "紫色";
                break;
            case 5:
                str = "紫金色";
                break;
        }
        return str;
    }
}
