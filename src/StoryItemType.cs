/// <summary>
/// Integer codes for story item kinds; VOICE_OVER has no initializer, so it is 0.
/// </summary>
public class StoryItemType
{
	public static int PLAYER = 1;
	public static int NPC_CTNTER = 2;
	public static int NPC_LEFT = 3;
	public static int NPC_RIGHT = 4;
    public static int NPC_L_AND_R = 5;
    public static int XLXF = 6;
    public static int SGSS = 7;
	public static int VOICE_OVER;
}
