/*
 * Plain pair of skillLevel and propsNum with no query loading code.
 */
using UnityEngine;


/// <summary>
/// 海贼技能升级规则
/// </summary>
public class SkillLevelRule
{
    public SkillLevelRule()
    {
    }

    public int skillLevel { get; set; }
    public int propsNum { get; set; }
}
