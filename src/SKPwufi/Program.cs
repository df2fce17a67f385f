/*
 * Passes the first argument to the program at the path given as the second argument. The process
 * to look for is named after that file, without its extension. If such a process is running and
 * has a main window, that window is brought forward and the string is sent to it as a WM_COPYDATA
 * message. If no such process is running, the program is started with the string on its command
 * line.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace SKPwufi
{
    static class Program
    {
        [DllImport("User32.dll")]
        public static extern bool SetForegroundWindow(int hWnd);
        [DllImport("User32.dll")]
        public static extern int SendMessage(int hWnd, int Msg, int wParam, ref COPYDATASTRUCT lParam);

        //用于进程间传递消息的结构体
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            /// <summary>
            /// lpData is marshalled as an ANSI C string, so cbData counts the bytes from the
            /// Default encoding plus the terminating null.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }
        [STAThread]
        static void Main(string[] args)  //第一个参数的路径，第二个是被调用的程序路径，
        {
            if (args.Length > 1) //两个参数
            {
                string SKPfile = args[1];
                if (File.Exists(SKPfile))  //如果路径下有这个文件
                {
                    // For example, the path C:\a\Tool.exe looks for processes named Tool.
                    Process[] ps = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(SKPfile)); //获取被调用进程
                    if (ps.Length > 0) //如果被打开了
                    {

                        int x = 0;
                        // MainWindowHandle is zero when the process has no main window, so the
                        // check below skips sending.
                        int hwnd = (int)ps[x].MainWindowHandle; //发给它的窗口句柄
                        if (hwnd > 0)  //进程窗口句柄有效时
                        {
                            string SketchUpVariable = args[0];
                            SetForegroundWindow(hwnd); //把它放前台
                            byte[] sarr = System.Text.Encoding.Default.GetBytes(SketchUpVariable);  //将字符串转化为数组
                            int len = sarr.Length;  //获取数组长度
                            COPYDATASTRUCT cds;
                            cds.dwData = (IntPtr)100;
                            cds.lpData = SketchUpVariable;
                            cds.cbData = len + 1;//长度+1，最后加了\0
                            // 0x004A is WM_COPYDATA. SendMessage waits until the target window has
                            // handled it, and the returned flag is not used afterwards.
                            int flag = SendMessage(hwnd, 0x004A, 0, ref cds);
                        }

                    }
                    else  //如果被调用的程序尚未打开
                    {
                        char c = '\u0022';
                        // Quote characters keep each argument whole even if it contains spaces.
                        // For example, args[0] of C:\x y gives "SKP" "C:\x y".
                        Process.Start(SKPfile, c + "SKP" + c + " " + c + args[0] + c); //执行被调用程序且从那个桌面启动
                    }
                }
            }

        }
    }
}
