/*
 * Holds one mini-game row read by SetValue from fourteen named columns, and getGameLevel turns its
 * text gameLevel column into one level number, picking at random when several are listed.
 */
using System;


/// <summary>
/// 小游戏表
/// </summary>
public class SmallGame : GameData
{
    public SmallGame()
    {
    }

    public int symbol { get; set; } //'1 策略',
    public string name { get; set; } // '子弹时光',
    public int gameType { get; set; } //玩法id
    public string gameLevel { get; set; } //关卡id
    public int type { get; set; } // '01：消除星星，02：系统操作，1：按钮操作，2：滑动操作',
    public int oneStar { get; set; } //'玩法1_75',
    public int oneStartCondition { get; set; } //'100',
    public int twoStar { get; set; } //'玩法1_75',
    public int twoStartCondition { get; set; } //'100',
    public int threeStar { get; set; } //'玩法1_75',
    public int threeStartCondition { get; set; } //'100',
    public int recoverValue { get; set; } //每次恢复体力值所使用的分钟数
    public string ruleDescription { get; set; } // '小浣熊迷上了在子弹时光里寻宝的游戏，去找到正确的价值观宝石让它回去吃掉吧',
    public int limitTime { get; set; } //每周限时挑战的关卡就是能玩多少次，如果是0次就是全部玩家可以玩的次数


    public override GameData GetDataType()
    {
        return new SmallGame();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        name = GetString(qr, "name");
        gameType = GetInteger(qr, "gameType");
        gameLevel = GetString(qr, "gameLevel");
        type = GetInteger(qr, "type");
        oneStar = GetInteger(qr, "oneStar");
        oneStartCondition = GetInteger(qr, "oneStartCondition");
        twoStar = GetInteger(qr, "twoStar");
        twoStartCondition = GetInteger(qr, "twoStartCondition");
        threeStar = GetInteger(qr, "threeStar");
        threeStartCondition = GetInteger(qr, "threeStartCondition");
        recoverValue = GetInteger(qr, "recoverValue");
        ruleDescription = GetString(qr, "ruleDescription");
        limitTime = GetInteger(qr, "limitTime");
    }


    /// <summary>
    /// gameLevel must be non-null, since Split is called on it. A single entry such as "12" returns
    /// 12, a single non-numeric entry such as "abc" returns 1, and a list such as "3_7_9" returns
    /// 3, 7 or 9 with equal chance; every piece of a list must be an integer or Convert.ToInt32
    /// throws.
    /// </summary>
    public int getGameLevel()
    {
        int result = 0;
        string[] array = gameLevel.Split('_');
        if (array.Length == 1)
        {
            if (!int.TryParse(array[0], out result))
            {
                return 1;
            }

            return Convert.ToInt32(array[0]);
        }

        // Next's upper bound is exclusive, so the index lies from 0 to Length minus 1.
        Random Rnd = new Random();
        int value = Rnd.Next(0, array.Length);

        if (value < 0 || value >= array.Length)
        {
            return 1;
        }

        return Convert.ToInt32(array[value]);
    }
}
