using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Starts a program as the README does (mono EXE args from the exe's folder, MONO_IOMAP=all,
    /// stubs/App.config beside the exe as EXE.config, DISPLAY from the environment) and reads its
    /// windows with xdotool. Also runs screen code in-process on an STA thread, closing and
    /// collecting every message box it shows.
    /// </summary>
    internal sealed class ProgramRunner : IDisposable
    {
        private readonly Process process;

        public ProgramRunner(string folder, string exeName, string args)
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            string configuration = Directory.GetParent(baseDir).Name;
            string root = baseDir;
            while (!File.Exists(Path.Combine(root, "BackEnd.sln")))
            {
                root = Path.GetDirectoryName(root);
            }
            string exeDir = Path.Combine(root, folder, "bin", configuration, "net48");
            File.Copy(Path.Combine(root, "stubs", "App.config"), Path.Combine(exeDir, exeName + ".config"), true);

            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exeName + "\" " + args);
            psi.UseShellExecute = false;
            psi.WorkingDirectory = exeDir;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            process = Process.Start(psi);
            process.OutputDataReceived += (s, e) => { };
            process.ErrorDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
        }

        /// <summary>
        /// The id of the first window whose title matches the pattern, or null once the process
        /// has ended or the time is up.
        /// </summary>
        public string WaitForWindow(string pattern, int timeoutMs = 40000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < timeoutMs)
            {
                bool ended = process.HasExited;
                string id = Xdo("search --name \"" + pattern + "\"").Split('\n')[0].Trim();
                if (id != "")
                {
                    Thread.Sleep(500);
                    return id;
                }
                if (ended)
                {
                    return null;
                }
                Thread.Sleep(250);
            }
            return null;
        }

        public bool WaitForExit(int timeoutMs = 40000)
        {
            return process.WaitForExit(timeoutMs);
        }

        public static string Title(string id)
        {
            return Xdo("getwindowname " + id);
        }

        public static Size WindowSize(string id)
        {
            Dictionary<string, int> values = Xdo("getwindowgeometry --shell " + id).Split('\n')
                .Select(l => l.Split('=')).Where(p => p.Length == 2)
                .ToDictionary(p => p[0].Trim(), p => int.Parse(p[1]));
            return new Size(values["WIDTH"], values["HEIGHT"]);
        }

        /// <summary>
        /// Whether some window (Mono names a label's window after its text) has exactly this name.
        /// </summary>
        public static bool HasWindowNamed(string text)
        {
            return Xdo("search --name \"^" + text + "$\"") != "";
        }

        private static string Xdo(string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("xdotool", args);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit(5000);
                return output.Trim();
            }
        }

        public void Dispose()
        {
            if (!process.HasExited)
            {
                process.Kill();
                process.WaitForExit(5000);
            }
            process.Dispose();
        }

        /// <summary>
        /// Runs work on a new STA thread; every message box it opens is closed from a timer, and
        /// their texts are returned in order.
        /// </summary>
        public static List<string> OnScreen(Action work, int timeoutMs = 30000)
        {
            List<string> texts = new List<string>();
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
                {
                    timer.Interval = 100;
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        {
                            if (f.GetType().Name == "MessageBoxForm")
                            {
                                texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                                f.Close();
                            }
                        }
                    };
                    timer.Start();
                    try { work(); }
                    catch (Exception ex) { error = ex; }
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(timeoutMs), "screen work did not finish");
            if (error != null)
            {
                throw new Exception("screen work failed", error);
            }
            return texts;
        }

        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }
    }
}
