/// <summary>
/// Task rewards sent at login. Kept by PlayerDataManager; its fields are not read by the client.
/// </summary>
public class TaskAwardData
{
}
