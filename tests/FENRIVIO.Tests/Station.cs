using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FENRIVIO;
using TesterDevice;
using Xunit;

// The windows share FormMain.form and Config.ini, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FENRIVIO.Tests
{
    /// <summary>
    /// The program as it starts: Config.ini pointing channel 1 at a TesterDevice on a free port,
    /// and FormMain shown on it.
    /// </summary>
    internal sealed class Station : IDisposable
    {
        public readonly Device device = new Device(0, false);
        public readonly FormMain form;

        public Station(string sIni = "")
        {
            form = Ui.NewMain("[Device]\r\nCH1IP=127.0.0.1\r\nCH1Port=" + device.iPort + "\r\n" + sIni);
            form.Show();
            Assert.True(Ui.WaitFor(() => form.arrDevObj[0].bStatus), "channel 1 did not come online");
        }

        public string Text(string sName)
        {
            return Ui.Find<Control>(form, sName).Text;
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
            device.Dispose();
        }
    }

    internal static class Ui
    {
        public static string IniPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.ini"); }
        }

        public static FormMain NewMain(string sIni)
        {
            File.WriteAllText(IniPath, sIni, Encoding.UTF8);
            return new FormMain();
        }

        /// <summary>
        /// Pumps the window's messages until the condition holds, at most five seconds.
        /// </summary>
        public static bool WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > 5000)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public static T Find<T>(Control root, string sName) where T : Control
        {
            return (T)root.Controls.Find(sName, true).Single();
        }

        /// <summary>
        /// Runs open, which shows a T modally, runs step in it, then closes it. Message boxes that
        /// come up meanwhile are closed and their texts returned.
        /// </summary>
        public static List<string> WithDialog<T>(Action open, Action<T> step) where T : Form
        {
            List<string> messages = new List<string>();
            Exception error = null;
            bool bDone = false;
            // Mono does not re-enter a timer's Tick, so message boxes that the step opens are
            // closed by a timer of their own.
            using (System.Windows.Forms.Timer boxTimer = new System.Windows.Forms.Timer { Interval = 50 })
            using (System.Windows.Forms.Timer stepTimer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                boxTimer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                    if (box != null)
                    {
                        messages.Add(MessageText(box));
                        box.Close();
                    }
                };
                stepTimer.Tick += (s, e) =>
                {
                    T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (dialog != null && !bDone)
                    {
                        bDone = true;
                        try
                        {
                            step(dialog);
                        }
                        catch (Exception ex)
                        {
                            error = ex;
                        }
                        dialog.Close();
                    }
                };
                boxTimer.Start();
                stepTimer.Start();
                open();
            }
            Assert.True(bDone, typeof(T).Name + " was not shown");
            if (error != null)
            {
                throw new Exception("in " + typeof(T).Name, error);
            }
            return messages;
        }

        private static string MessageText(Form box)
        {
            var field = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            return field == null ? box.Text : (string)field.GetValue(box);
        }
    }
}
