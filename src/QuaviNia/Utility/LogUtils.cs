/*
 * Logs asynchronously to files. Log and Error build a line with the time, the process id and a
 * method found by walking the stack, then queue it. One background thread, started by UsingLog,
 * empties the queue and appends each line to a per-module FileLog in a dated folder. UsingLog
 * first prunes the dated folders so that no more than five remain. Lines queued before the writer
 * starts wait in the queue.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviNia.Utility
{
    public class LogUtils
    {
        /// <summary>
        /// sModel selects the file, and sLog is the finished line.
        /// </summary>
        private class LogItemStruct
        {
            internal string sModel = "";
            internal string sLog = "";
        }

        /// <summary>
        /// Created when the type is initialised; every static member works through this one
        /// instance.
        /// </summary>
        private static LogUtils g_instance = new LogUtils();
        private static int iProcessId = Process.GetCurrentProcess().Id;

        private string AppdataDir;
        private string AppBasePath;
        private string AppLogPath;
        /// <summary>
        /// Stays empty until the background task in UsingLog sets it. GetLogDirPath returns that
        /// empty value until then.
        /// </summary>
        public string m_sDirPath = "";
        private BlockingCollection<LogItemStruct> m_vLogBlocks = new BlockingCollection<LogItemStruct>();
        /// <summary>
        /// Maps each module name to one FileLog, created on first use and never removed.
        /// </summary>
        private Dictionary<string, FileLog> m_vLogMap = new Dictionary<string, FileLog>();

        public LogUtils()
        {
            AppdataDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // The log root is %AppData%\ZenterixPCLive\Log\. The trailing backslash lets UsingLog
            // append the date folder directly.
            AppBasePath = string.Format("{0}\\{1}\\", AppdataDir, "ZenterixPCLive");
            AppLogPath = string.Format("{0}Log\\", AppBasePath);
        }

        public static string GetLogDirPath()
        {
            return g_instance?.m_sDirPath;
        }

        /// <summary>
        /// The work runs on a pool thread, so the caller does not wait for pruning or folder
        /// creation. The directory path is set before the writer thread starts, so every file gets
        /// the dated folder.
        /// </summary>
        public static void UsingLog()
        {
            try
            {
                Task.Run(() =>
                {
                    try
                    {
                        // Old dated folders are pruned before the day's folder is made.
                        g_instance.RunClearLogic();
                        // Produces a path of the form <AppLogPath><yyyy_MM_dd>\Anchor, which
                        // changes only when UsingLog runs again.
                        g_instance.m_sDirPath = string.Format("{0}{1}\\Anchor", g_instance.AppLogPath, DateTime.Now.ToString("yyyy_MM_dd"));
                        if (!Directory.Exists(g_instance.m_sDirPath))
                        {
                            Directory.CreateDirectory(g_instance.m_sDirPath);
                        }
                        Thread logThread = new Thread(new ThreadStart(() =>
                        {
                            g_instance.RunLogLogic();
                        }));
                        logThread.IsBackground = true;
                        logThread.Start();
                    }
                    catch
                    {
                    }
                });
            }
            catch
            {
            }
        }

        /// <summary>
        /// iStack counts frames up from Log itself: 0 is Log and 1 its caller, so the default 2
        /// names the caller's caller.
        /// </summary>
        public static void Log(string sModel, string sLog, int iStack = 2)
        {
            try
            {
                string sTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss-fff");
                MethodBase method = new StackFrame(iStack).GetMethod();
                string sClass = method.DeclaringType.FullName;
                string sMethod = method.Name;
                // The fields are separated by two spaces: time with milliseconds, bracketed
                // process id, [Info], Class::Method, and then the message.
                string sLine = string.Format("{0}  [{1}]  [Info]  {2}::{3}  {4}", sTime, iProcessId, sClass, sMethod, sLog);
                LogItemStruct item = new LogItemStruct();
                item.sLog = sLine;
                item.sModel = sModel;
                g_instance.m_vLogBlocks.Add(item);
            }
            catch
            {
            }
        }

        public static void Error(string sModel, string sLog, int iStack = 2)
        {
            try
            {
                string sTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss-fff");
                MethodBase method = new StackFrame(iStack).GetMethod();
                string sClass = method.DeclaringType.FullName;
                string sMethod = method.Name;
                // Matches Log except for the [Error] tag.
                string sLine = string.Format("{0}  [{1}]  [Error]  {2}::{3}  {4}", sTime, iProcessId, sClass, sMethod, sLog);
                LogItemStruct item = new LogItemStruct();
                item.sLog = sLine;
                item.sModel = sModel;
                g_instance.m_vLogBlocks.Add(item);
            }
            catch
            {
            }
        }

        public static void PerformanceLog(string sLog, int iStack = 1)
        {
            try
            {
                // Differs from Log in two ways: it records the thread id rather than the process
                // id, and its default frame 1 is the direct caller.
                int iThreadId = Thread.CurrentThread.ManagedThreadId;
                string sTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss-fff");
                MethodBase method = new StackFrame(iStack).GetMethod();
                string sClass = method.DeclaringType.FullName;
                string sMethod = method.Name;
                string sLine = string.Format("{0}  [{1}]  [Info]  {2}::{3}  {4}", sTime, iThreadId, sClass, sMethod, sLog);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Blocks with no timeout, so the loop ends only if the collection is completed. The Wait
        /// call writes lines one at a time in queue order, and Sleep(1) yields between them.
        /// </summary>
        private void RunLogLogic()
        {
            try
            {
                LogItemStruct item = null;
                while (m_vLogBlocks.TryTake(out item, Timeout.Infinite))
                {
                    try
                    {
                        FileLog fileLog = null;
                        lock (m_vLogMap)
                        {
                            if (m_vLogMap.ContainsKey(item.sModel))
                            {
                                fileLog = m_vLogMap[item.sModel];
                            }
                            else
                            {
                                fileLog = new FileLog();
                                // The file's folder is fixed when its module first logs. For
                                // example, module "QuaviNia" becomes <m_sDirPath>\QuaviNia.log.
                                fileLog.Init(item.sModel, m_sDirPath);
                                m_vLogMap[item.sModel] = fileLog;
                            }
                        }
                        fileLog?.LogAsync(item.sLog).Wait();
                        Thread.Sleep(1);
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sorts newest first because y is compared to x. For example, x = 2000_01_01 and y =
        /// 2000_01_02 gives a positive result, so x goes after y. A name that fails to parse is
        /// ordered before the other folder.
        /// </summary>
        private int CompareDirByName(DirectoryInfo x, DirectoryInfo y)
        {
            DateTime xDate;
            if (!DateTime.TryParseExact(x.Name, "yyyy_MM_dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out xDate))
            {
                return -1;
            }
            DateTime yDate;
            if (!DateTime.TryParseExact(y.Name, "yyyy_MM_dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out yDate))
            {
                return 1;
            }
            return yDate.CompareTo(xDate);
        }

        /// <summary>
        /// If there are five or fewer subfolders of any name, nothing is done. Otherwise the
        /// date-named folders are sorted newest first and deleted from the end until five remain.
        /// For example, eight dated folders lose indices 7, 6 and 5, the three oldest. Folders with
        /// other names count toward the threshold but are never deleted.
        /// </summary>
        private void RunClearLogic()
        {
            try
            {
                DirectoryInfo logDir = new DirectoryInfo(AppLogPath);
                if (logDir.Exists)
                {
                    DirectoryInfo[] subDirs = logDir.GetDirectories();
                    if (subDirs.Length <= 5)
                    {
                        return;
                    }
                    List<DirectoryInfo> dateDirs = new List<DirectoryInfo>();
                    foreach (DirectoryInfo dir in subDirs)
                    {
                        DateTime dirDate;
                        if (DateTime.TryParseExact(dir.Name, "yyyy_MM_dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dirDate))
                        {
                            dateDirs.Add(dir);
                        }
                    }
                    dateDirs.Sort(CompareDirByName);
                    int index = dateDirs.Count - 1;
                    while (dateDirs.Count > 5)
                    {
                        dateDirs[index].Delete(true);
                        dateDirs.RemoveAt(index);
                        index--;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error stops the pruning and is reported only to an attached debugger.
                Debugger.Log(3, null, string.Format("[[ZenterixLog] RunClearLogic error:{0}]", ex.Message));
            }
        }
    }
}
