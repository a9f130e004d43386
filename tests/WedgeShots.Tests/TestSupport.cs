using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WedgeShots.Tests
{
    /// <summary>
    /// Shared by the tests: a data folder as a first start finds it, and answers to the modal
    /// dialogs and message boxes the program opens.
    /// </summary>
    static class TestSupport
    {
        private const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static void ResetData()
        {
            // A purge that an earlier test's window started may still be writing there.
            for (int i = 0; ; i++)
            {
                try
                {
                    FileUtil.DeleteDirectory(MyAppSettings.GetSettingPath());
                    break;
                }
                catch (IOException) when (i < 50)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
            Program.CreateDataFolder();
            MainMenu.trialFlag = true;
        }

        /// <summary>
        /// Runs action; each form that shows meanwhile goes to answer once, except message
        /// boxes, which are closed (OK) and whose texts are returned.
        /// </summary>
        public static List<string> Run(Action action, Action<Form> answer = null)
        {
            List<string> messages = new List<string>();
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Visible || !seen.Add(form))
                    {
                        continue;
                    }
                    FieldInfo text = form.GetType().GetField("msgbox_text", Members);
                    if (text != null)
                    {
                        messages.Add((string)text.GetValue(form));
                        form.Close();
                    }
                    else if (answer != null)
                    {
                        answer(form);
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return messages;
        }

        /// <summary>
        /// The main window as the program makes it, with the licence dialog left as the trial.
        /// </summary>
        public static MainMenu NewMainMenu()
        {
            MainMenu menu = null;
            Run(() => menu = new MainMenu(), form => form.Close());
            return menu;
        }

        /// <summary>
        /// The scanner stand-in (stubs/scanner) for maker, linked at ./port in the current
        /// folder; what it logs goes to log.
        /// </summary>
        public static Process StartScanner(string maker, string port, string image, StringBuilder log, [CallerFilePath] string testFile = "")
        {
            string script = Path.Combine(Path.GetDirectoryName(testFile), "../../stubs/scanner/scanner_standin.py");
            ProcessStartInfo info = new ProcessStartInfo("python3", "\"" + script + "\" --maker \"" + maker + "\" --port " + port + " --image " + image)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            Process scanner = Process.Start(info);
            scanner.ErrorDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
            scanner.BeginErrorReadLine();
            Task<string> ready = scanner.StandardOutput.ReadLineAsync();
            Assert.True(ready.Wait(10000) && ready.Result.StartsWith("ready"), "stand-in did not start");
            return scanner;
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Members).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, Members).Invoke(owner, args);
        }
    }
}
