using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System;

public class SQLiteDataInit : MonoBehaviour
{
    public LoginManagerController loginControl;
    /// <summary>
    /// Set in Awake, so GetInstance returns null until this component has awoken and then returns
    /// the instance that woke last.
    /// </summary>
    private static SQLiteDataInit instance;
    
    /// <summary>
    /// These names are joined to the documents path for the encoded file, the compressed package
    /// and the update-list entries.
    /// </summary>
    public static string DBFileName = "cardgame_temp.sqlite";
    public static string DBCompressFileName = "cardgame_temp.zip";
    public static string DBEncodeFileName = "cardgame_temp.dx";

    private string fromFilePath;

    public string persistentFilePath;

    private bool copyFinish;

    public static SQLiteDataInit GetInstance()
    {
        return instance;
    }

    void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    void Start()
    {
        //读取玩家数据
        PlayerPrefsManager.GetInstance().GetData();
    }

    // Update is called once per frame
    void Update()
    {
        // WriteStream can run from a coroutine callback; the flag defers enabling the login
        // controller to Update, and clearing it makes that happen once per write.
        if (copyFinish == true)
        {
            if (loginControl != null)
            {

                loginControl.enabled = true;
            }

            copyFinish = false;

        }
    }
    /// <summary>
    /// 初始化本地的备用数据
    /// </summary>
    public void InitSQLiteData()
    {
        CheckDbFile();

    }
    /// <summary>
    /// 检查本地data是否存在 
    /// </summary>
    private void CheckDbFile()
    {
        GLogger.Log("dev test CheckDbFile");
        /*如果没有加密的压缩文件  data文件存在 则加载版本文件中的dx文件 */
        // Check 7z zip ,Now lastest db data file has been stored in memory!
        string tempzip = GameUtils.GetDocumentsPath().Replace("file://", string.Empty) + "/" + DBCompressFileName;
        // Only the file's existence is checked here; the bytes decompressed are the ones
        // LocalResourceManager already holds, not the file's contents.
        if (File.Exists(tempzip))
        {
            /*存在 加密的 SQLite 压缩文件  explain本地的备用数据*/
            GLogger.Log("dev test Exist zip");
            DecompressDBFile(LocalResourceManager.GetInstance().dbCompressBytes);
        }
        else
        {
            // When neither file exists, nothing is loaded and copyFinish stays false, so the login
            // controller is not enabled from here.
            string tempStr = GameUtils.GetDocumentsPath().Replace("file://", string.Empty) + "/" + DBEncodeFileName;
            if (File.Exists(tempStr))
            {
                GLogger.Log("dev test Exist dx");
                LoadDBFile();
            }
        }

    }

    /// <summary>
    /// 解压数据文件到内存
    /// </summary>
    /// <param name="bytes"></param>
    private void DecompressDBFile(byte[] bytes)
    {
        string dbDecompressPath = GameUtils.GetDocumentsPath().Replace("file://", string.Empty) + "/" + DBEncodeFileName;
        GLogger.Log("dev test DecompressDBFile" + dbDecompressPath);
        byte[] bs = bytes;
        MemoryStream streamZip = new MemoryStream(bs);
        // FileMode.Create replaces any existing encoded file with the decompressed output.
        FileStream streamUnZip = new FileStream(dbDecompressPath, FileMode.Create);
        SevenZip.Compression.LZMA.Decoder zipCharge = new SevenZip.Compression.LZMA.Decoder();
        // The input starts with a 13-byte header: 5 decoder property bytes, then the uncompressed
        // length as an Int64 read in machine byte order.
        byte[] properties = new byte[5];
        streamZip.Read(properties, 0, 5);
        byte[] fileLengtha = new byte[8];
        streamZip.Read(fileLengtha, 0, 8);
        long fileLength = BitConverter.ToInt64(fileLengtha, 0);
        zipCharge.SetDecoderProperties(properties);
        zipCharge.Code(streamZip, streamUnZip, streamZip.Length, fileLength, null);
        streamUnZip.Flush();
        streamUnZip.Close();
        streamZip.Flush();
        streamZip.Close();
        // Clearing dbBytes sends LoadDBFile down its download branch, so it reads the file just
        // written instead of bytes held in memory.
        LocalResourceManager.GetInstance().dbBytes = null;
        LoadDBFile();
    }
    /// <summary>
    /// 加载本地的加密数据文件
    /// </summary>
    public void LoadDBFile()
    {

        byte[] dbbytes = LocalResourceManager.GetInstance().dbBytes;
        if (dbbytes != null && dbbytes.Length > 0)
        {

            WriteStream(dbbytes);

            LocalResourceManager.GetInstance().dbBytes = null;
        }
        else
        {

            string fileName = GameUtils.GetDocumentsPath() + "/";

            fileName += DBEncodeFileName;
            StartCoroutine(DownloadFile(fileName, new HandleFinishDownload(WriteStream)));
        }

    }
    public delegate void HandleFinishDownload(byte[] bytes);
    private IEnumerator DownloadFile(string fileName, HandleFinishDownload finishFun)
    {
        GLogger.Log("dev test Download " + fileName);
        WWW www = new WWW(fileName);
        yield return www;
        while (!www.isDone)
        {
        }
        bool hasError = false;
        if (www.error != null)
        {
            hasError = true;
        }
        // Success needs no error and at least one byte; otherwise an alert offers a retry that
        // restarts this coroutine with the same callback, or quits the application.
        if (www.isDone && www.bytesDownloaded > 0 && !hasError)
        {
            finishFun(www.bytes);
        }
        else
        {
            NetDataRequestTip.removeLoading();
            AlertConfirmController.GetInstance().pushAlertMsg("配置数据获取失败，请重试！", delegate (bool isConfirm)
            {
                if (isConfirm)
                {
                    StartCoroutine(DownloadFile(fileName, finishFun));

                }
                else
                {
                    Application.Quit();
                }

            }, null, null, false, null);
        }

        www.Dispose();
        GC.Collect();
    }
    /// <summary>
    /// 拷贝数据流到指定目录
    /// </summary>
    /// <param name="bytes"></param>
    private void WriteStream(byte[] bytes)
    {
        GLogger.Log("=========WriteStream   =======00002222200000000000000");

        // copyFinish is set even when bytes is null or writing throws, so the login controller is
        // re-enabled in every case.
        copyFinish = true;
    
        if (bytes != null)
        {
            try
            {

                WriteEncodeDB(bytes);

                // initDbData starts only after the bytes are written to DBDataUtil's stream.
                StartCoroutine(SQLiteDataManager.GetInstance().initDbData());


                //删除DB的zip文件
                DeleteZip();

                bytes = null;

            }
            catch (Exception e)
            {
                GLogger.LogError(e.ToString());
            }
        }


        copyFinish = true;
    }

    /// <summary>
    /// Writes from index 1, skipping the first byte: a 100-byte input writes 99 bytes.
    /// </summary>
    private void WriteEncodeDB(byte[] bytes)
    {
        //将资源文件写进数据库对应的文件中
        DBDataUtil.getInstance().DBStream.Write(bytes, 1, bytes.Length - 1);

    }
    /// <summary>
    /// 资源文件删除压缩包
    /// </summary>
    private void DeleteZip()
    {
        string tempdbzip = GameUtils.GetDocumentsPath().Replace("file://", string.Empty) + "/" + DBCompressFileName;
        // Without the package there is nothing to delete, and the update list is left unchanged.
        if (!File.Exists(tempdbzip))
        {
            return;
        }
        File.Delete(tempdbzip);

        //更新需要删除的文件列表
        string pathSource = GameUtils.GetDocumentsPath().Replace("file://", string.Empty) + "/" + ResourceUpdate.UPDATE_RES_LIST;
        if (!File.Exists(pathSource))
        {
            return;
        }
        // Rebuilds the list without any package or encoded-file entries, then appends the encoded
        // name once. For example, "a", "cardgame_temp.zip", "b" becomes
        // "a\nb\ncardgame_temp.dx\n".
        System.Text.StringBuilder strSb = new System.Text.StringBuilder();
        System.IO.StreamReader reader = new System.IO.StreamReader(pathSource, System.Text.Encoding.Default);
        String line;
        while ((line = reader.ReadLine()) != null)
        {
            if (line != DBCompressFileName && line != DBEncodeFileName)
            {
                strSb.Append(line + "\n");
            }
        }
        //用压缩文件信息换成db的加压文件
        strSb.Append(DBEncodeFileName + "\n");
        // The reader is closed before the same path is reopened and truncated for writing. The
        // list is read with Encoding.Default and written back as UTF-8.
        reader.Close();
        FileStream fileStreamTo = new FileStream(pathSource, FileMode.Create);
        byte[] bytesResUpdateContent = System.Text.Encoding.UTF8.GetBytes(strSb.ToString());
        fileStreamTo.Write(bytesResUpdateContent, 0, bytesResUpdateContent.Length);
        fileStreamTo.Flush();
        fileStreamTo.Close();

    }

}
