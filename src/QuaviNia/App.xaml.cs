/*
 * Starts the helper only when a launch argument is present: the first argument goes to MarsProxy
 * after logging is started, and the proxy is torn down when the app exits. With no argument,
 * OnStartup returns before base.OnStartup is called. Any exception in either path is swallowed.
 */
using QuaviNia.Utility;
using SignalWrapper;
using System.Windows;

namespace QuaviNia
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    /// 
    public partial class App : Application
    {
        public App()
        {
            try
            {
                // The handler is attached in the constructor, so teardown runs on every exit,
                // including one that follows a startup that returned early.
                Exit += new ExitEventHandler(App_Exit);
            }
            catch { }
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            try
            {
                string sArgs = "";
                if (e.Args.Length > 0)
                {
                    sArgs = e.Args[0];
                }
                if (string.IsNullOrEmpty(sArgs))
                {
                    return;
                }
                // Logging is started before StartInit. Lines logged before the writer thread
                // exists still wait in the queue.
                LogUtils.UsingLog();
                MarsProxy.Instance.StartInit(sArgs);
            }
            catch { 
            }
            base.OnStartup(e);
        }

        private void App_Exit(object sender, ExitEventArgs e)
        {
            try
            {
                LogUtils.Log("QuaviNia", "App Exit!");
                MarsProxy.Instance.StartUninit();
            }
            catch { 
            }
        }
    }
}
