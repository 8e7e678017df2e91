/// <summary>
/// Holds one row pairing an int id with content text, read from same-named query columns; missing
/// ones give 0 or null.
/// </summary>
public class StoryConfig : GameData
{
    public StoryConfig()
    {
    }


    public int id { get; set; }
    public string content { get; set; }

    public override GameData GetDataType()
    {
        return new StoryConfig();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        id = GetInteger(qr, "id");
        content = GetString(qr, "content");

    }
}
