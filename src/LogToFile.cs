/*
 * Copies every Unity log message into a text file under persistentDataPath. Messages can arrive on
 * any thread, so the callback only adds formatted text to a queue under lockObj. Update, on the
 * main thread, empties that queue into the file once per frame. The instance is a lazily created
 * DontDestroyOnLoad singleton, and Awake sets the file name, subscribes the callback and creates
 * an empty file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class LogToFile : MonoBehaviour
{
    string _fileName;//文件名  
    string _filePath;//文件路径

    public Queue<string> logQueue = new Queue<string>();
    public object lockObj = new object();

    static LogToFile _instance;
    public static LogToFile instance
    {
        get
        {
            if (_instance == null)
            {
                // AddComponent runs Awake at once, and Awake also assigns _instance.
                GameObject go = new GameObject("=====log=========");
                DontDestroyOnLoad(go);
                _instance = go.AddComponent<LogToFile>();
            }

            return _instance;
        }

    }
    private bool IsWriteFile = true;

    void Awake()
    {
        _instance = this;
        //初始化文件路径 因为是保存本地 所以用Application.persistentDataPath  
        _fileName = System.DateTime.Now.ToString().Replace('/', '_').Replace(' ', '_').Replace(':', '_') + ".txt";
        _filePath = Application.persistentDataPath + "/" + _fileName;
        if (IsWriteFile)
        {
            Debug.LogError("写入日志路径:" + _filePath);
        }
        // The threaded variant also receives logs from worker threads, which is why the queue is
        // locked.
        Application.logMessageReceivedThreaded += OnLogCallBack;
        CreateFile();
    }

    /// <summary>
    /// 注册一个日志回调 
    /// </summary>
    /// <param name="condition"></param>
    /// <param name="stackTrace"></param>
    /// <param name="type"></param>
    void OnLogCallBack(string condition, string stackTrace, LogType type)
    {
        lock (lockObj)
        {
            var template = string.Format("类型：{0}    时间：{1} \nCondition:{2}\n堆栈{3}\n==================本条日志结束==============\n", type, GetLogTime(), condition, stackTrace);
            logQueue.Enqueue(template);
        }
    }

    static string GetLogTime()
    {
        return DateTime.Now.ToString("HH:mm:ss.fff") + " ";
    }

    void CreateFile()
    {
        if (File.Exists(_filePath))
        {
            // A file with the same name is deleted first, so every run starts with an empty file.
            File.Delete(_filePath);
        }
        //创建并关闭 让该文件可以被其他IO操作  
        File.CreateText(_filePath).Dispose();//文档是  UTF-8无BOM格式  

    }

    private void Update()
    {
        if (!this.IsWriteFile)
            return;
        // The lock is held while writing, so threads that log in the meantime wait until the write
        // ends.
        lock (lockObj)
        {
            // The file is opened in append mode every frame, even when the queue is empty.
            using (StreamWriter sw = new StreamWriter(_filePath, true)) //true为追加内容，false为覆盖原有内容  
            {
                //遍历队列并清空  
                while (logQueue.Count > 0)
                {
                    string str = logQueue.Dequeue();
                    sw.WriteLine(str);//自动换行  
                }
            }
        }
    }

    //闪退不写入文件的问题
    void OnApplicationQuit()
    {
        // Writes out whatever is still queued when the application quits.
        this.Update();
    }

}
