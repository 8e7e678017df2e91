/*
 * One fight report entry with a status, a type, a time, a change value, a rank and an opponent
 * string.
 */
using System;

public class FightReportData
{

    public int status { get; set; }

    public int type { get; set; }

    public DateTime time { get; set; }

    public int change { get; set; }

    public int rank { get; set; }

    public string opponent { get; set; }

}
