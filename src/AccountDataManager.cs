/*
 * Keeps one lazily created shared manager holding account data, which is loaded from and saved to
 * a JSON text file named AccountInfo under the path from GameUtils.getPersistentPath.
 * GetAccountData rereads the file on each call and replaces the held object whenever text was
 * read. Flush serializes the held object and overwrites the file. Read and write errors are only
 * logged, so a missing file leaves the in-memory data as it was.
 */
using System;
using LitJson;
using System.IO;

public class AccountDataManager
{
	private AccountData accountData = new AccountData();
	
    private static AccountDataManager instance = null;
    public static AccountDataManager GetInstance()
    {
        if (instance == null)
        {
            instance = new AccountDataManager();
        }
        return instance;
    }
    public void ClearAll()
    {
        // Only the shared reference is dropped, and the file is left alone, so the next
        // GetInstance builds a manager with a fresh AccountData.
        instance = null;
    }

    public AccountData GetAccountData()
    {
		string accountString = ReadAccountFile();
		// On a failed read msg stays null, so the previous object is returned: on first use, an
		// empty new AccountData.
		if(accountString != null)accountData = JsonMapper.ToObject<AccountData>(accountString);
       return accountData;
    }
	
	public void Flush(){
		// Edits must be made to the object from the latest GetAccountData, since each call to it
		// swaps in a new object read from the file.
		string accountString = JsonMapper.ToJson(accountData);
		WriteAccountFile(accountString);
	}


    string ReadAccountFile()
    {
        string msg = null;
        try
        {
            string path = GameUtils.getPersistentPath();
            GLogger.Log(path+"========");
            string dataPath = "AccountInfo";
            // The file name is appended with no separator, so the persistent path must already end
            // with one.
            FileInfo file = new FileInfo(path + dataPath);
            using (StreamReader sr = file.OpenText())
            {
                msg = sr.ReadToEnd();
                sr.Close();
            }
        }
        catch (System.Exception e)
        {
            GLogger.Log(e.Message);
        }
        return msg;
    }

    void WriteAccountFile(string msg)
    {
        // Null or empty text skips the write, keeping the old file.
        if (msg == string.Empty || msg == null)
        {
            return;
        }
        try
        {
            string path = GameUtils.getPersistentPath();
            GLogger.Log(path+"========");
            string dataPath = "AccountInfo";
            FileInfo file = new FileInfo(path + dataPath);
            // CreateText creates or truncates the file, and WriteLine adds a line break after the
            // JSON.
            using (StreamWriter sw = file.CreateText())
            {
                sw.WriteLine(msg);
                sw.Close();
            }
        }
        catch (System.Exception e)
        {
            GLogger.Log(e.Message);
        }
    }
}
