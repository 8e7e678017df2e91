/// <summary>
/// Wraps a TestDataA and a string; the parameterless constructor builds both, and getdatawithstring
/// puts "B:" before the inner text and appends a tab and the string.
/// </summary>
public class TestDataB
{
    private TestDataA dataA;
    
    private string strInB;
    public TestDataB()
    {
        dataA = new TestDataA();
        strInB = "Park Sam";

        UnityEngine.Debug.Log("TestDataB 正在构造");
    }
    public TestDataB(string aaa)
    {
      
    }

    public TestDataA DataA
    {
        get { return dataA; }
        set { dataA = value; }
    }
    public string StrInB
    {
        get { return strInB; }
        set { strInB = value; }
    }
    public string getdatawithstring()
    {
        string str = "B:"+ dataA.getdatawithstring() + "\t" + strInB;      
        return str;
    }
}
