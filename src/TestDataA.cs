/*
 * Holds a player's name, a list of level scores and an id, fills them with sample values in the
 * parameterless constructor, and formats them as one string.
 */
using System.Collections;

public class TestDataA
{    
    private string playerName;
    private ArrayList levelscore;
    private int id;

    public TestDataA()
    {
        playerName = "Sam Park";
        // The field has no initializer, so here it is always null and the list is created before
        // the three scores are added.
        if (levelscore == null)
        {
            UnityEngine.Debug.Log("levelscore is  null");
            levelscore = new ArrayList();
        }
        levelscore.Add("1000");
        levelscore.Add("2000");
        levelscore.Add("3000");
        id = 101101010;  
        
        UnityEngine.Debug.Log("TestDataA 正在构造");
    }
    public TestDataA(string aa)
    {
 
    }

    public int Id
    {
        get { return id; }
        set { id = value; }
    }
    public ArrayList Levelscore
    {
        get { return levelscore; }
        set { levelscore = value; }
    }
    public string PlayerName
    {
        get { return playerName; }
        set { playerName = value; }
    }
    public string getdatawithstring()
    {
        string levels = string.Empty;
        int k = 0;
        // Scores are numbered from 1 with no separators, so the defaults give
        // level1is1000level2is2000level3is3000.
        foreach (object item in levelscore)
        {
            k++;
            string level = "level" + k.ToString() + "is" + item.ToString();
            levels += level;
        }
        string str = "A:"+ playerName + levels + id.ToString();
        return str;
    }
}
