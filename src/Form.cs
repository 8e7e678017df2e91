/*
 * Defines BaseEffect, a typed stat bonus that formats itself as a label plus a value, and Form,
 * whose six fields pos1 to pos6 each hold a slot number. Form maps between 1-based position
 * indexes and slot numbers by reading, writing and searching those six fields. It can also copy
 * itself field by field.
 */
using UnityEngine;

/// <summary>
/// type picks the label, and baseValue is shown either as a percentage or as a plain number.
/// </summary>
public class BaseEffect
{   
    public int type
    {
        get;
        set;
    }

    public double baseValue
    {
        get;
        set;
    }

    /// <summary>
    /// Returns a fixed label for types 0 to 8 and null for any other value.
    /// </summary>
    public static string TransformBaseEffectType(int effectType)
    {
        string str = null;
        switch (effectType)
        {
            case 0:
                str = "精血";
                break;
            case 1:
                str = "攻击";
                break;
            case 2:
                str = "武防";
                break;
            case 3:
                str = "法防";
                break;
            case 4:
                str = "命中";
                break;
            case 5:
                str = "闪避";
                break;
            case 6:
                str = "暴击";
                break;
            case 7:
                str = "穿透";
                break;
            case 8:
                str = "法盾";
                break;
            default:
                break;
        }
        return str;
    }

    /// <summary>
    /// Values below 1.0, including 0 and negatives, are shown as percentages, so 0.5 gives the
    /// label then +50%. Values of 1.0 and above print as they are, so 120 gives +120. An unknown
    /// type yields a null label, which concatenates as empty.
    /// </summary>
    public string GetBaseEffectDescription()
    {
        string str = null;
        if (this.baseValue < 1.0)
        {
            str = TransformBaseEffectType(this.type) + "+" + (this.baseValue * 100.0).ToString() + "%";

        }
        else
        {
            str = TransformBaseEffectType(this.type) + "+" + baseValue.ToString();
        }
        return str;
    }
}

/// <summary>
/// pos1 to pos6 hold the slot number at positions 1 to 6, as the methods below read them.
/// </summary>
public class Form
{
    public int symbol
    {
        get;
        set;
    }

    public int type
    {
        get;
        set;
    }

    public int pos1
    {
        get;
        set;
    }

    public int pos2
    {
        get;
        set;
    }

    public int pos3
    {
        get;
        set;
    }

    public int pos4
    {
        get;
        set;
    }

    public int pos5
    {
        get;
        set;
    }

    public int pos6
    {
        get;
        set;
    }

    public int level
    {
        get;
        set;
    }

    /// <summary>
    /// Leaves all six positions at 0, so getFormPosBySlot returns 1 for slot 0 and -1 for any other
    /// slot.
    /// </summary>
    public Form()
    {
    }

    /// <summary>
    /// Sets the identity layout, where position n holds slot n; level stays 0.
    /// </summary>
    public Form(int sym, int type)
    {
        this.symbol = sym;
        this.type = type;
        this.pos1 = 1;
        this.pos2 = 2;
        this.pos3 = 3;
        this.pos4 = 4;
        this.pos5 = 5;
        this.pos6 = 6;
    }

    /// <summary>
    /// Returns the 1-based index of the first position equal to slotNo, or -1 when none matches.
    /// With pos1=4 and pos4=4, slot 4 gives 1.
    /// </summary>
    public int getFormPosBySlot(int slotNo)
    {
        int[] array = new int[]
        {
            this.pos1,
            this.pos2,
            this.pos3,
            this.pos4,
            this.pos5,
            this.pos6
        };
        for (int i = 0; i < array.Length; i++)
        {
            if (array[i] == slotNo)
            {
                return i + 1;
            }
        }
        return -1;
    }

    /// <summary>
    /// An index outside 1 to 6 returns 0 instead of failing.
    /// </summary>
    public int getPosVal(int posIndex)
    {
        int result = 0;
        switch (posIndex)
        {
            case 1:
                result = this.pos1;
                break;
            case 2:
                result = this.pos2;
                break;
            case 3:
                result = this.pos3;
                break;
            case 4:
                result = this.pos4;
                break;
            case 5:
                result = this.pos5;
                break;
            case 6:
                result = this.pos6;
                break;
        }
        return result;
    }

    /// <summary>
    /// An index outside 1 to 6 is silently ignored, and nothing stops two positions from holding
    /// the same slot.
    /// </summary>
    public void setPosVal(int posIndex, int value)
    {
        switch (posIndex)
        {
            case 1:
                this.pos1 = value;
                break;
            case 2:
                this.pos2 = value;
                break;
            case 3:
                this.pos3 = value;
                break;
            case 4:
                this.pos4 = value;
                break;
            case 5:
                this.pos5 = value;
                break;
            case 6:
                this.pos6 = value;
                break;
        }
    }

    /// <summary>
    /// Copies all nine fields into a new Form, so changing the clone leaves this one untouched.
    /// </summary>
    public Form GetClone()
    {
        Form form = this;
        return new Form
        {
            symbol = form.symbol,
            type = form.type,
            level = form.level,
            pos1 = form.pos1,
            pos2 = form.pos2,
            pos3 = form.pos3,
            pos4 = form.pos4,
            pos5 = form.pos5,
            pos6 = form.pos6
        };
    }
}
