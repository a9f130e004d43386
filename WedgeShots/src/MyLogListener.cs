/*
 * Appends Trace output to a log file in the data folder; Init registers a single listener.
 * WriteLine adds a local timestamp and then goes through Write, so every append runs under the
 * same lock.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace WedgeShots
{
    /// <summary>
    /// Trace の出力をデータフォルダのログファイルに書き込む
    /// </summary>
    class MyLogListener : TraceListener
    {
        private static MyLogListener instance;

        public static void Init()
        {
            if (instance == null)
            {
                instance = new MyLogListener();
                Trace.Listeners.Add(instance);
            }
        }

        public override void Write(string message)
        {
            // Locking on the listener makes appends from several threads take turns.
            lock (this)
            {
                try
                {
                    File.AppendAllText(MyAppSettings.GetSettingPath() + "/WedgeShots.log", message);
                }
                catch (Exception e)
                {
                    // A failed append is only printed to the console: that message is lost, and
                    // logging never throws to the caller.
                    Console.WriteLine("MyLogListener:" + e.ToString());
                }
            }
        }

        public override void WriteLine(string message)
        {
            Write(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss ") + message + Environment.NewLine);
        }
    }
}
