/// <summary>
/// Task badges. The server pushes onTask when a task is finished and its award waits: data 1 is a
/// daily task (悬赏令), data 2 an achievement. The flags feed HomeTipsManager's TASK badges.
/// </summary>
public class TaskDataManager
{
    public const int TASK_EVERYDAY = 1;
    public const int TASK_ACHIEVEMENT = 2;

    private static TaskDataManager instance = null;
    public static TaskDataManager GetInstance()
    {
        if (instance == null)
        {
            instance = new TaskDataManager();
        }
        return instance;
    }

    private bool everydayTip = false;
    private bool achievementTip = false;

    public bool isEverydayTip()
    {
        return everydayTip;
    }

    public bool isAchievementTip()
    {
        return achievementTip;
    }

    /// <summary>
    /// Clears both badges (new account).
    /// </summary>
    public void ClearAll()
    {
        everydayTip = false;
        achievementTip = false;
    }

    public void RegisterTaskPushData()
    {
        ConnectionManager.GetInstance().RegistPushRoute<int>(NetManager.CGNetConst.ROUTE_TASK_FINISH, receiveTaskFinish);
    }

    private void receiveTaskFinish(EventBase eb)
    {
        var data = eb.eventValue;
        if (data == null)
        {
            return;
        }
        CommonResult<int> retResult = (CommonResult<int>)data;
        if (retResult.code != 200)
        {
            return;
        }
        if (retResult.data == TASK_EVERYDAY)
        {
            everydayTip = true;
        }
        else if (retResult.data == TASK_ACHIEVEMENT)
        {
            achievementTip = true;
        }
        else
        {
            GLogger.LogWarning("TaskDataManager: unknown task kind " + retResult.data);
        }
    }
}
