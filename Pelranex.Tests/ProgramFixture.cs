using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Pelranex.Tests
{
    /// <summary>
    /// Starts the main window on a thread with its own message loop, as Program.Main does, with the
    /// camera stand-in that build.sh preloads.
    /// </summary>
    public class ProgramFixture : IDisposable
    {
        internal readonly VariableManager VM = VariableManager.getInstance();
        public FormMain Main;
        private readonly Thread ui;

        public ProgramFixture()
        {
            ManualResetEvent shown = new ManualResetEvent(false);
            ui = new Thread(() =>
            {
                Main = new FormMain();
                Main.Shown += (sender, e) => shown.Set();
                Application.Run(Main);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(shown.WaitOne(30000));
        }

        public T Ui<T>(Func<T> action)
        {
            return (T)Main.Invoke(action);
        }

        public static void WaitFor(Func<bool> condition, int milliseconds = 15000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < milliseconds, "timed out");
                Thread.Sleep(50);
            }
        }

        public static object Call(object target, string method, params object[] arguments)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, arguments);
        }

        /// <summary>
        /// Waits for the message box that the window's thread shows, closes it and gives back its
        /// message.
        /// </summary>
        public string CloseMessageBox()
        {
            Form box = null;
            WaitFor(() => (box = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name == "MessageBoxForm"))) != null);
            return Ui(() =>
            {
                string message = (string)Field(box, "msgbox_text");
                box.Close();
                return message;
            });
        }

        /// <summary>
        /// Runs stop on the window's thread while the test holds the lock of what it disposes, as
        /// a read loop does while it reads or writes a frame: it is disposed only once the lock is
        /// free.
        /// </summary>
        public void StopWhileALoopHoldsIt(OpenCvSharp.DisposableObject held, Action stop)
        {
            IAsyncResult stopping;
            lock (held)
            {
                stopping = Main.BeginInvoke(stop);
                Thread.Sleep(500);
                Assert.False(held.IsDisposed);
            }
            Main.EndInvoke(stopping);
            Assert.True(held.IsDisposed);
        }

        public static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        public static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        /// <summary>
        /// The item names the thumbnail pane shows, in order.
        /// </summary>
        public string[] ThumbnailNames()
        {
            return Ui(() => ((ListView)Field(VM.frmThumbnail, "ThumbnailListPanel")).Items.Cast<ListViewItem>().Select(item => item.Text).ToArray());
        }

        /// <summary>
        /// The frame the read loop makes next for screen 1. The loop itself rests while VM.setting
        /// is set, so the test makes the frame in its place, on the window's thread.
        /// </summary>
        public Bitmap NextFrame()
        {
            if (!VM.setting)
            {
                VM.setting = true;
                Thread.Sleep(1200);
            }
            return Ui(() =>
            {
                Call(VM.frmImage, "createMatView1");
                return new Bitmap((Bitmap)Field(VM.frmImage, "bmp1"));
            });
        }

        public void Dispose()
        {
            VM.setting = false;
            // The window is closed and its thread ended here: Mono can hang unloading the tests
            // while that thread still waits in its message loop.
            Ui(() => { Main.Close(); return 0; });
            ui.Join(15000);
        }
    }

    /// <summary>
    /// A test of the running program, sharing its one main window.
    /// </summary>
    [Collection("Program")]
    public abstract class ProgramTest
    {
        protected readonly ProgramFixture program;
        internal VariableManager VM { get { return program.VM; } }

        protected ProgramTest(ProgramFixture program)
        {
            this.program = program;
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture> { }
}
