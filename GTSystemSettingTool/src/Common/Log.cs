/*
 * Queues log lines from callers and writes them to a dated UTF-8 file on one low-priority
 * background thread. The static constructor fixes the directory and file name from the current
 * date and module name, prunes old files, and leaves file output off until a caller sets
 * IsOutputFile. Start launches the writer. Write and PacketLogWrite enqueue under a shared lock
 * and signal an event. The writer drains the queue and, once it is empty and End has set the stop
 * flag, exits; End waits at most one second for it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;

namespace GTSystemSettingTool.Common
{
    #region 定義

    /// <summary>
    /// ログクラス<br />
    /// </summary>
    public static class Log
    {
        /// <summary>ログ種別</summary>
        public enum eLogType : int
        {
            /// <summary>エラー</summary>
            Err = 0,
            /// <summary>開始処理・終了処理</summary>
            StartEnd = 1,
            /// <summary>その他</summary>
            Other = 2
        }

        /// <summary>ログファイル名</summary>
        private const string LOG_FILENAME_FORMAT = "{0:yyyyMMdd}_{1}.log";
        /// <summary>ログの保持期間</summary>
        private const int KEEPDAYS = 30;

        /// <summary>ログ書出しスレッド</summary>
        private static Thread m_WriteLogThread;
        /// <summary>ログのメッセージ一時保存キュー</summary>
        private static Queue<string> m_LogMessageQ;
        /// <summary>スレッド停止フラグ</summary>
        private static bool m_End;

        /// <summary>ログディレクトリ</summary>
        private static string m_DirPath;
        /// <summary>ログファイル名</summary>
        private static string m_LogFileName;
        /// <summary>削除ログファイル名</summary>
        private static string m_DeleteLogFileName;
        /// <summary>ログ出力フラグ</summary>
        public static bool IsOutputFile { get; set; }

        /// <summary>ログのメッセージ一時保存キューのロック用オブジェクト</summary>
        private static readonly object m_objLock = new object();
        /// <summary>ログのメッセージ一時保存キューイベント</summary>
        private static AutoResetEvent m_LoggingEvent = new AutoResetEvent(true);

        #endregion

        #region メソッド

        /// <summary>
        /// 静的コンストラクター<br />
        /// <para>・起動後の処理の妨げにならないように細工する</para>
        /// <br />
        /// </summary>
        static Log()
        {
            try
            {
                m_LogMessageQ = new Queue<string>();
                m_End = false;

                // ディレクトリ,ファイル
                m_DirPath = LangFile.APP_DATA_PATH + "log" + Path.DirectorySeparatorChar;
                // The date is fixed when the type initializes, so the name has the form
                // yyyyMMdd_Name.log with ".exe" stripped from the module name, and a process
                // running past midnight keeps writing to its start day's file.
                m_LogFileName = string.Format(LOG_FILENAME_FORMAT, DateTime.Now, Assembly.GetExecutingAssembly().ManifestModule.Name.Replace(".exe", ""));
                // Swapping today's date for "*" gives a pattern such as "*_Name.log" that matches
                // this program's logs for every day, which DeleteLog uses.
                m_DeleteLogFileName = m_LogFileName.Replace(DateTime.Now.ToString("yyyyMMdd"), "*");
                // ログ出力フラグ初期化
                IsOutputFile = false;

                // Pruning happens once, at type initialization, not on each start or each day.
                DeleteLog();
            }
            catch (Exception)
            {
                // Any setup failure is swallowed here so type initialization does not throw;
                // output is left off.
                IsOutputFile = false;
            }
        }

        /// <summary>
        /// 開始<br />
        /// </summary>
        public static void Start()
        {
            try
            {
                // While a thread is referenced, repeated calls do not start a second writer; after
                // End clears the reference, a new one can be created.
                if (m_WriteLogThread == null)
                {
                    m_WriteLogThread = new Thread(Logging);
                    m_WriteLogThread.Name = "Logging Thread";
                    m_WriteLogThread.Priority = ThreadPriority.Lowest;
                    // A background thread does not keep the process alive, so entries still queued
                    // when the process exits are lost unless End runs first.
                    m_WriteLogThread.IsBackground = true;
                    m_WriteLogThread.Start();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 終了<br />
        /// </summary>
        public static void End()
        {
            try
            {
                if (m_WriteLogThread != null)
                {
                    // ログ書出スレッド終了
                    m_End = true;
                    if (m_WriteLogThread.IsAlive)
                    {
                        // The join is bounded to one second; with a long backlog the writer may
                        // still be running when the reference is cleared below.
                        m_WriteLogThread.Join(1000);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Cleared even if the join timed out or threw, which lets Start create a new
                // thread.
                m_WriteLogThread = null;
            }
        }

        /// <summary>
        /// ログを出力する<br />
        /// </summary>
        /// <param name="message">出力するログ</param>
        public static void Write(string message)
        {
            // When output is off, messages are discarded rather than held for later.
            if (IsOutputFile == false)
            {
                return;
            }

            try
            {
                lock (m_objLock)
                {
                    // A message containing a newline is wrapped in double quotes, and tabs become
                    // four spaces because a single tab separates the timestamp from the text, e.g.
                    // "a\tb" is written as "yyyy/MM/dd HH:mm:ss.fff<TAB>a    b".
                    if (message.Contains("\n"))
                    {
                        message = "\"" + message + "\"";
                    }
                    m_LogMessageQ.Enqueue(string.Format("{0}\t{1}",
                        DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff"),
                        message.Replace("\t", "    ")));
                }
                // Signalled outside the lock so the writer wakes at once instead of waiting out
                // its 100 ms timeout.
                m_LoggingEvent.Set();
            }
            catch
            {
            }
        }

        /// <summary>
        /// ファイル出力処理<br />
        /// </summary>
        private static void Logging()
        {
            // スレッド終了チェック
            while (true)
            {
                // An exception while writing drops the message already dequeued, and the loop
                // carries on with the next one.
                try
                {
                    // Count is read without the lock; this loop is the only code that dequeues, so
                    // a nonzero count cannot drop to zero before the Dequeue below.
                    if (m_LogMessageQ.Count > 0)
                    {
                        string message = "";
                        lock (m_objLock)
                        {
                            message = m_LogMessageQ.Dequeue();
                        }

                        // ログ出力処理
                        if (IsOutputFile == true)
                        {
                            // ログ出力前チェック
                            if (!Directory.Exists(m_DirPath))
                            {
                                // Checked before every message, so the directory is recreated if
                                // it is removed while running.
                                Directory.CreateDirectory(m_DirPath);
                            }

                            // The file is opened in append mode and closed for each line, so every
                            // entry reaches disk immediately at the cost of one open per message.
                            using (FileStream fs = new FileStream(m_DirPath + m_LogFileName, FileMode.Append, FileAccess.Write))
                            using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                            {
                                sw.WriteLine(message);
                                sw.Flush();
                                sw.Close();
                            }
                        }
                    }
                    else
                    {
                        // 終了確認
                        if (m_End == true)
                        {
                            // Exit happens only when the queue is empty, so entries queued before
                            // End are written if the writer finishes within End's wait.
                            break;
                        }

                        // The event starts signalled, so the first wait returns at once; the 100
                        // ms timeout lets the loop recheck the stop flag without a signal.
                        m_LoggingEvent.WaitOne(100, false);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// ログ削除
        /// </summary>
        private static void DeleteLog()
        {
            try
            {
                string updTime = "";

                if (!Directory.Exists(m_DirPath))
                {
                    return;
                }

                foreach (string file in Directory.GetFiles(m_DirPath, m_DeleteLogFileName, SearchOption.TopDirectoryOnly))
                {
                    // Takes the file name without its directory, then the text before the first
                    // underscore as the date.
                    updTime = file.Remove(0, file.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                    updTime = updTime.Split('_')[0];
                    // 指定した保持期間を超える場合
                    if (updTime.CompareTo(DateTime.Now.AddDays(-1 * KEEPDAYS).ToString("yyyyMMdd")) < 0)
                    {
                        // ログファイル削除
                        File.Delete(file);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// ログを出力する<br />   
        /// </summary>
        /// <param name="log">メッセージ</param>
        /// <param name="type">種別</param>
        /// <param name="ex">例外メッセージ</param>
        public static void Write(string log, eLogType type, string ex)
        {
            // The prefix marks the kind of entry: "!!! x !!!" for errors, "<--- x --->" for start
            // and end, "[ x ]" otherwise.
            if (type == eLogType.Err)
            {
                Write(string.Format("!!! {0} !!!", log));
            }
            else if (type == eLogType.StartEnd)
            {
                Write(string.Format("<--- {0} --->", log));
            }
            else
            {
                Write(string.Format("[ {0} ]", log));
            }
            // Exception text becomes a separate entry with its own timestamp.
            if (!string.IsNullOrEmpty(ex))
            {
                Write(ex);
            }
        }

        /// <summary>
        /// Same as Write but without the timestamp, so packet text is stored as given apart from
        /// quoting and tab replacement.
        /// </summary>
        public static void PacketLogWrite(string message)
        {
            if (IsOutputFile == false)
            {
                return;
            }

            try
            {
                lock (m_objLock)
                {
                    if (message.Contains("\n"))
                    {
                        message = "\"" + message + "\"";
                    }
                    m_LogMessageQ.Enqueue(message.Replace("\t", "    "));
                }
                m_LoggingEvent.Set();
            }
            catch
            {
            }
        }
        #endregion
    }
}
