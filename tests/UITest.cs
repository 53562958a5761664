using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using soldatec.Properties;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace soldatec.Tests
{
    /// <summary>
    /// Runs each test on one long-lived UI thread, as the program runs its window, reaches the
    /// window's private parts by name, and puts back the settings that a test changed.
    /// </summary>
    public abstract class UITest : IDisposable
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        private static readonly string[] settingNames = { "times", "workFps", "service", "ccpu", "yourcpu", "impress" };

        private readonly object[] saved = settingNames.Select(name => Settings.Default[name]).ToArray();

        protected Form1 form;

        static UITest()
        {
            Thread thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        protected static void OnUI(Action test)
        {
            ExceptionDispatchInfo error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try
                {
                    test();
                }
                catch (Exception e)
                {
                    error = ExceptionDispatchInfo.Capture(e);
                }
                done.Set();
            });
            done.Wait();
            error?.Throw();
        }

        /// <summary>Handles window messages until the condition holds or the time is up.</summary>
        protected static bool Pump(Func<bool> until, int ms = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until() && watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
            return until();
        }

        /// <summary>Creates and shows the main window as Program.Main does.</summary>
        protected Form1 Start(params string[] args)
        {
            this.form = new Form1();
            if (args.Length > 0)
            {
                this.form.Tag = args;
            }
            this.form.Show();
            Pump(() => false, 200);
            return this.form;
        }

        protected T Get<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(this.form);
        }

        protected void Set(string name, object value)
        {
            typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(this.form, value);
        }

        protected List<Image> Frames => this.Get<List<Image>>("motoimage");

        protected void Call(string handler, params object[] args)
        {
            typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(this.form, args);
        }

        /// <summary>Gives the animation frames of these colours, 200x100, as a recording would.</summary>
        protected void Load(params Color[] colors)
        {
            foreach (Color color in colors)
            {
                Bitmap frame = new Bitmap(200, 100);
                using (Graphics graphics = Graphics.FromImage(frame))
                {
                    graphics.Clear(color);
                }
                this.Frames.Add(frame);
            }
        }

        /// <summary>How many pixels of the 16x16 square at (x, y) differ from the frame's corner.</summary>
        protected static int Marks(Bitmap frame, int x, int y)
        {
            int marks = 0;
            for (int i = 0; i < 256; i++)
            {
                marks += frame.GetPixel(x + i % 16, y + i / 16) == frame.GetPixel(0, 0) ? 0 : 1;
            }
            return marks;
        }

        /// <summary>Sends a left-button mouse event at (x, y) to the handler that the control is wired to.</summary>
        protected void Mouse(string handler, int x, int y)
        {
            this.Call(handler, null, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        /// <summary>Opens the edit tab on frames of these colours.</summary>
        protected void Edit(params Color[] colors)
        {
            this.Start();
            this.Load(colors);
            this.Get<TabControl>("tabControlMain").SelectedIndex = 1;
        }

        protected void Click(string button)
        {
            this.Get<Button>(button).PerformClick();
        }

        /// <summary>
        /// Does act and answers each message box or dialog that it opens; returns the first
        /// box's caption, null when none opened.
        /// </summary>
        protected static string Answer(DialogResult result, Action act)
        {
            string caption = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 500 };
            timer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (box != null)
                {
                    caption = caption ?? box.Text;
                    if (result == DialogResult.OK && box.AcceptButton != null)
                    {
                        box.AcceptButton.PerformClick();
                    }
                    else
                    {
                        box.DialogResult = result;
                    }
                }
            };
            timer.Start();
            act();
            timer.Dispose();
            return caption;
        }

        public void Dispose()
        {
            OnUI(() =>
            {
                if (this.form != null && !this.form.IsDisposed)
                {
                    this.form.Close();
                }
                foreach (Form left in Application.OpenForms.Cast<Form>().ToList())
                {
                    left.Dispose();
                }
                Pump(() => false, 100);
            });
            for (int i = 0; i < settingNames.Length; i++)
            {
                Settings.Default[settingNames[i]] = this.saved[i];
            }
            Settings.Default.Save();
        }
    }
}
