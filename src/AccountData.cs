/// <summary>
/// Contents of the AccountInfo file kept by AccountDataManager (JSON). No field is read yet.
/// </summary>
public class AccountData
{
}
