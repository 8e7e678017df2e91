/*
 * Two small holders: one pairs specialSkill with fightingPower, and the other pairs a status with
 * fightingPower.
 */
using UnityEngine;

public class SkillResultData
{
	public int specialSkill
	{
		get;
		set;
	}

	public int fightingPower
	{
		get;
		set;
	}
}

public class SubmitDataResult
{
    public int status
    {
        get;
        set;
    }

    public int fightingPower
    {
        get;
        set;
    }
}
