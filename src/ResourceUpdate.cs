/*
 * Runs at boot: Start launches CheckUpdate, which fetches and parses the update list. If nothing
 * is new it goes straight to InitData; otherwise it shows the download prompt, whose button calls
 * StartDownload. Download fetches the newRes entries in order, saves each into the Documents
 * folder and rewrites the held list after every file, so a later run skips what already arrived. A
 * failed list or file raises a confirm alert that either reruns that step or quits the app. newRes
 * and resList carry the state from reading the list to downloading.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using LitJson;
using UnityEngine;

/// <summary>
/// 资源更新 (boot scene): reads the update list from GlobalConfig.updateurl, fills ServerList,
/// asks before downloading what the Documents folder lacks (LoginDownloadView), downloads it with
/// LoginLoadingView's progress (the packed config database also into
/// LocalResourceManager.dbCompressBytes), writes UPDATE_RES_LIST, then SQLiteDataInit takes over.
/// Update list: {"servers":[{serverId,name,status,openTime}],"resources":[{name,url,size,md5}]}.
/// </summary>
public class ResourceUpdate : MonoBehaviour
{
    /// <summary>
    /// Documents file listing the resources held there, a name a line, and "md5:NAME=HASH" lines
    /// for the version of each download.
    /// </summary>
    public const string UPDATE_RES_LIST = "resUpdateList.txt";

    /// <summary>
    /// Marks hash lines in resList; ReadResources matches them, and Download replaces them, as this
    /// prefix plus the name and '='.
    /// </summary>
    private const string MD5_PREFIX = "md5:";

    public GameObject downloadPrefab;

    public GameObject loadingPrefab;

    /// <summary>
    /// One entry of the resources array. size is only logged, and an empty md5 skips the hash
    /// check.
    /// </summary>
    private class ResInfo
    {
        public string name;
        public string url;
        public int size;
        public string md5;
    }

    /// <summary>
    /// Filled by ReadResources and walked by index in Download, so a retry can resume at the failed
    /// entry.
    /// </summary>
    private List<ResInfo> newRes = new List<ResInfo>();

    /// <summary>
    /// Trimmed lines of UPDATE_RES_LIST; WriteResList writes the whole list back.
    /// </summary>
    private List<string> resList = new List<string>();

    /// <summary>
    /// Set only in StartDownload, so InitData hides a loading view only after a download.
    /// </summary>
    private GameObject loadingView;

    void Start()
    {
        StartCoroutine(CheckUpdate());
    }

    private static string DocumentsDir()
    {
        // Strips the URL scheme so the path works with System.IO calls.
        return GameUtils.GetDocumentsPath().Replace("file://", string.Empty);
    }

    private IEnumerator CheckUpdate()
    {
        GLogger.Log("update list " + GlobalConfig.updateurl);
        WWW www = new WWW(GlobalConfig.updateurl);
        yield return www;
        JsonData list = null;
        if (www.error == null)
        {
            try
            {
                list = JsonMapper.ToObject(www.text);
                ReadServers(list);
                ReadResources(list);
            }
            catch (Exception e)
            {
                GLogger.LogError("update list unreadable: " + e.Message);
                // An exception from ReadServers or ReadResources also counts as a failed list and
                // takes the retry path.
                list = null;
            }
        }
        else
        {
            GLogger.LogError("update list: " + www.error);
        }
        www.Dispose();
        if (list == null)
        {
            // The retry gets a fresh CheckUpdate; ReadResources clears newRes and resList first,
            // so reruns do not pile up entries.
            RetryOrQuit("网络连接失败，请重试！", CheckUpdate());
            yield break;
        }
        // Nothing to fetch, so neither the prompt nor the loading view is shown.
        if (newRes.Count == 0)
        {
            InitData();
            yield break;
        }
        GameObject ask = NGUITools.AddChild(gameObject, downloadPrefab);
        ask.GetComponentInChildren<LoginDownloadView>().clickDownloadDelegate = StartDownload;
    }

    private void ReadServers(JsonData list)
    {
        List<ServerInfo> servers = new List<ServerInfo>();
        JsonData items = list["servers"];
        for (int i = 0; i < items.Count; i++)
        {
            ServerInfo info = new ServerInfo();
            info.serverId = Int(items[i], "serverId");
            info.name = Str(items[i], "name");
            info.status = Int(items[i], "status");
            info.openTime = Str(items[i], "openTime");
            servers.Add(info);
        }
        ServerList.Serverlists = servers;
        GLogger.Log("server list: " + servers.Count);
    }

    /// <summary>
    /// A resource is new when the list lacks it, its file is gone or its md5 changed. The config
    /// database counts as held once SQLiteDataInit replaced the zip by the unpacked .dx file.
    /// </summary>
    private void ReadResources(JsonData list)
    {
        newRes.Clear();
        resList.Clear();
        string listPath = DocumentsDir() + "/" + UPDATE_RES_LIST;
        if (File.Exists(listPath))
        {
            foreach (string line in File.ReadAllLines(listPath))
            {
                if (line.Trim().Length > 0)
                {
                    resList.Add(line.Trim());
                }
            }
        }
        // Without resources, newRes stays empty and CheckUpdate goes straight to InitData.
        if (!((IDictionary)list).Contains("resources"))
        {
            return;
        }
        JsonData items = list["resources"];
        for (int i = 0; i < items.Count; i++)
        {
            ResInfo res = new ResInfo();
            res.name = Str(items[i], "name");
            res.url = Str(items[i], "url");
            res.size = Int(items[i], "size");
            res.md5 = Str(items[i], "md5");
            string heldName = res.name;
            // Once SQLiteDataInit has unpacked the zip, the zip name is absent from resList, so
            // heldName becomes the .dx name and the file check looks for the .dx.
            if (res.name == SQLiteDataInit.DBCompressFileName && !resList.Contains(res.name))
            {
                heldName = SQLiteDataInit.DBEncodeFileName;
            }
            // All three must hold: the name is listed, its file exists, and either no md5 is given
            // or the exact md5 line is listed. A new hash on the server therefore forces a fresh
            // download.
            bool held = resList.Contains(heldName) && File.Exists(DocumentsDir() + "/" + heldName)
                && (string.IsNullOrEmpty(res.md5) || resList.Contains(MD5_PREFIX + res.name + "=" + res.md5));
            if (!held)
            {
                newRes.Add(res);
            }
        }
    }

    private static string Str(JsonData item, string key)
    {
        if (!((IDictionary)item).Contains(key) || item[key] == null)
        {
            return string.Empty;
        }
        // Non-string values such as numbers become text through ToString.
        return item[key].IsString ? (string)item[key] : item[key].ToString();
    }

    private static int Int(JsonData item, string key)
    {
        if (!((IDictionary)item).Contains(key) || item[key] == null)
        {
            return 0;
        }
        // Accepts int, long (narrowed to int) or numeric text; other text makes int.Parse throw,
        // which CheckUpdate catches.
        return item[key].IsInt ? (int)item[key] : item[key].IsLong ? (int)(long)item[key] : int.Parse(item[key].ToString());
    }

    private void StartDownload()
    {
        loadingView = NGUITools.AddChild(gameObject, loadingPrefab);
        StartCoroutine(Download(0));
    }

    private IEnumerator Download(int from)
    {
        string dir = DocumentsDir();
        Directory.CreateDirectory(dir);
        LoginLoadingView progress = LoginLoadingView.GetInstance();
        for (int i = from; i < newRes.Count; i++)
        {
            ResInfo res = newRes[i];
            GLogger.Log("download " + res.name + " (" + res.size + " bytes) " + res.url);
            // Progress before each file is i / count: with 4 files, the third starts at 0.5 and
            // ends at 0.75.
            progress.DownLoadProgress((float)i / newRes.Count);
            WWW www = new WWW(res.url);
            yield return www;
            // Bytes and error are read before Dispose.
            byte[] bytes = www.bytes;
            string error = www.error;
            www.Dispose();
            // An empty body counts as a failure even without an error. Download(i) retries from
            // this file and keeps the ones already saved.
            if (error != null || bytes.Length == 0)
            {
                GLogger.LogError("download " + res.name + ": " + error);
                RetryOrQuit("资源下载失败，请重试！", Download(i));
                yield break;
            }
            File.WriteAllBytes(dir + "/" + res.name, bytes);
            if (res.name == SQLiteDataInit.DBCompressFileName)
            {
                // InitData then uses these bytes and does not read the zip back from disk.
                LocalResourceManager.GetInstance().dbCompressBytes = bytes;
            }
            // Drops this resource's old name and hash lines first, so the list holds one of each
            // per name.
            resList.RemoveAll(line => line == res.name || line.StartsWith(MD5_PREFIX + res.name + "="));
            resList.Add(res.name);
            if (!string.IsNullOrEmpty(res.md5))
            {
                resList.Add(MD5_PREFIX + res.name + "=" + res.md5);
            }
            // Writing after each file keeps finished downloads on record if a later one fails or
            // the app quits.
            WriteResList();
            progress.DownLoadProgress((float)(i + 1) / newRes.Count);
        }
        progress.LoadProgress(1f);
        InitData();
    }

    private void WriteResList()
    {
        StringBuilder sb = new StringBuilder();
        foreach (string line in resList)
        {
            sb.Append(line + "\n");
        }
        File.WriteAllText(DocumentsDir() + "/" + UPDATE_RES_LIST, sb.ToString());
    }

    private void RetryOrQuit(string msg, IEnumerator retry)
    {
        // Confirm starts the enumerator passed in; each call site builds a new one for the retry.
        AlertConfirmController.GetInstance().pushAlertMsg(msg, delegate(bool isConfirm)
        {
            if (isConfirm)
            {
                StartCoroutine(retry);
            }
            else
            {
                Application.Quit();
            }
        }, null, null, false, null);
    }

    /// <summary>
    /// SQLiteDataInit unpacks the zip from memory (read back from disk when an earlier run
    /// downloaded it but stopped before unpacking) or loads the .dx file, then enables the login.
    /// </summary>
    private void InitData()
    {
        string zip = DocumentsDir() + "/" + SQLiteDataInit.DBCompressFileName;
        // Read from disk only when this run downloaded no zip but a zip file is there.
        if (LocalResourceManager.GetInstance().dbCompressBytes == null && File.Exists(zip))
        {
            LocalResourceManager.GetInstance().dbCompressBytes = File.ReadAllBytes(zip);
        }
        SQLiteDataInit.GetInstance().InitSQLiteData();
        if (loadingView != null)
        {
            StartCoroutine(HideLoading());
        }
    }

    private IEnumerator HideLoading()
    {
        LoginManagerController login = SQLiteDataInit.GetInstance().loginControl;
        // Waits one frame at a time until SQLiteDataInit enables the login controller; with no
        // controller the view is destroyed at once.
        while (login != null && !login.enabled)
        {
            yield return null;
        }
        Destroy(loadingView);
    }
}
