/*
 * Queues log messages in a static list and consumes them oldest first. log appends to the queue.
 * getLogMsg removes and returns the oldest message, while reapterWriteLog removes the oldest and
 * appends it to a per-day file under the persistent path. Both consumers take from the same queue,
 * so each message reaches only one of them.
 */
using System.IO;
using System;
using System.Collections.Generic;

public class WriteLog
{

    /// <summary>
    /// The queue is static, so every instance reads and writes the same messages.
    /// </summary>
    private static WriteLog writeLog = new WriteLog();
    private static List<string>   list = new List<string>();

    public static WriteLog GetInstance()
    {

        if (writeLog == null)
        {
            writeLog = new WriteLog();

        }
        return writeLog;
    }

    public void log(string msg)
    {
        GLogger.Log("==============324234324====================");
    	list.Add(msg);
    }

    public string getLogMsg()
    {
        GLogger.Log("==============324234324=======3232=============");
        if (list.Count <= 0)
        {
            // An empty queue yields an empty string, not null.
            return string.Empty;
        }

        string msg = list[0];
        list.RemoveAt(0);
        GLogger.Log("==============*/*/*/*/*/*/============="+msg);
        return msg;
    }

    public void reapterWriteLog()
    {
        if (list.Count <= 0)
        {
            return;
        }

        string msg = list[0];
        list.RemoveAt(0);
        writeLogToFile(msg);
    }

    private void writeLogToFile(string msg)
    {
        // Empty or null messages are dropped without touching the file.
        if (msg == string.Empty || msg == null)
        {
            return;
        }
        // The file is named by the current date in yyyyMMdd form plus .log, so all messages from
        // one day share a file.
        string name = DateTime.Now.ToString("yyyyMMdd") + ".log";
        try
        {
            string path = getPath();
            GLogger.Log(path + "========");
            FileInfo info = new FileInfo(path + name);

            // Creates the file on the day's first write and appends otherwise; each entry is a
            // timestamp, the message and a blank line.
            if (!info.Exists)
            {
                StreamWriter strWriter = info.CreateText();
                try
                {
                    strWriter.WriteLine(DateTime.Now + "\n" + msg + "\n");

                    strWriter.Close();

                }
                finally
                {
                    if (strWriter != null)
                    {
                        ((IDisposable)strWriter).Dispose();
                    }
                }
            }
            else //否则直接写入日志
            {
                StreamWriter strWriter = info.AppendText();
                try
                {
                    strWriter.WriteLine(DateTime.Now + "\n" + msg + "\n");

                    strWriter.Close();
                }
                finally
                {
                    if (strWriter != null)
                    {
                        ((IDisposable)strWriter).Dispose();
                    }
                }

            }
        }
        catch (Exception ex)
        {
            // IO failures are only logged; the message was already dequeued, so it is not retried.
            GLogger.Log(ex.Message);
        }
    }

    private string getPath()
    {
        return GameUtils.getPersistentPath();
    }

}
