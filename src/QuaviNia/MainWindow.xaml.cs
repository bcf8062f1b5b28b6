/*
 * The main window of the helper. After XAML setup, it creates the native window handle and adds an
 * extended window style before the window is first shown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SignalWrapper;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Collections.Concurrent;
using System.Windows.Threading;
using FXPipeWrapper.IO;
using FXPipeWrapper;

namespace QuaviNia
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        [DllImport("user32.dll", SetLastError = true)]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, IntPtr dwNewLong);

        [DllImport("user32.dll")]
        private static extern IntPtr GetWindowLong(IntPtr hWnd, int nIndex);

        

        public MainWindow()
        {
            InitializeComponent();
            try
            {
                WindowInteropHelper helper = new WindowInteropHelper(this);
                // EnsureHandle creates the HWND now, so the style can be changed before the window
                // appears.
                helper.EnsureHandle();
                // Index -20 is GWL_EXSTYLE. The current bits are read first and OR'ed with 0x80
                // (WS_EX_TOOLWINDOW), so the other extended styles stay set. The change keeps the
                // window off the taskbar.
                long style = (uint)GetWindowLong(helper.Handle, -20);
                style |= 0x00000080L;
                SetWindowLong(helper.Handle, -20, (IntPtr)style);
            }
            catch { 
            }
        }
    }
}
