/*
 * Shows a live camera feed, a movie or a still image on one OpenGL panel and an optional second
 * movie or image on another, with measurement overlays, recording and snapshots for the first
 * panel. Two background workers loop for the life of the form: each builds the next frame into a
 * Bitmap (createMatView1 or createMatView2), then uses Invoke to run display1 or display2 on the
 * UI thread, which draws it with DrawPixels, and then sleeps toward a target frame time. The UI
 * and the workers share the modes held in VariableManager, the capture objects (locked while read,
 * seeked or disposed), the writer, the pending snapshot path and the measurement points. Button
 * states follow the mode through setScreen1Button and setScreen2Button, which run after mode
 * changes. When the camera is lost, the mode drops to INITIAL and a 500 ms timer polls until the
 * device returns.
 */
using OpenCvSharp;
using OpenCvSharp.Extensions;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using WeifenLuo.WinFormsUI.Docking;

using System.Diagnostics;

using Point = OpenCvSharp.Point;
using Size = OpenCvSharp.Size;
using PixelFormat = System.Drawing.Imaging.PixelFormat;
using CaptureProperty = OpenCvSharp.VideoCaptureProperties;

namespace Pelranex
{
    public partial class FormImage : DockContent
    {
        //===============================================================================
        // Constant definition
        //===============================================================================
        private delegate void callDisplay1();
        /// <summary>
        /// These delegate types, with callDisplay1 above, let worker threads run display2,
        /// MeasureEnd and RefreshThumbnail on the UI thread through Invoke.
        /// </summary>
        private delegate void callDisplay2();
        private delegate void callMeasureEnd();
        private delegate void callRefreshThumbnail();

        //===============================================================================
        // Private variable
        //===============================================================================
        private VariableManager VM = VariableManager.getInstance();

        /// <summary>
        /// Camera, Video capture class
        /// </summary>
        private VideoCapture capture1 = null;
        /// <summary>
        /// capture1 above is the source the screen 1 worker reads, and it points at either
        /// capture1camera or capture1movie. The same object is the lock that orders reads, seeks
        /// and disposal, so it is swapped to a new source before the old source is disposed.
        /// </summary>
        private VideoCapture capture1camera = null;
        private VideoCapture capture1movie = null;
        /// <summary>
        /// Movie source of the second screen; it is null when no movie is loaded, and it is locked
        /// around reads, seeks and disposal.
        /// </summary>
        private VideoCapture capture2 = null;

        /// <summary>
        /// Worker thread for picture display
        /// </summary>
        private BackgroundWorker worker1 = null;
        /// <summary>
        /// Each worker is created once in FormImage_Load, and its loop runs until cancelled.
        /// </summary>
        private BackgroundWorker worker2 = null;
        
        /// <summary>
        /// Mat (Bitmap equivalent in OpenCV)
        /// </summary>
        private Mat mat1 = new Mat();
        /// <summary>
        /// mat1 and mat2 hold the last frame shown on each screen. That frame is shown again while
        /// paused or stopped, and it is kept when a read returns nothing. The sliders seek by
        /// reading straight into them.
        /// </summary>
        private Mat mat2 = new Mat();
        /// <summary>
        /// Still image loaded into screen 1; it is copied into the displayed frame while the mode
        /// is IMAGE_PLAY.
        /// </summary>
        private Mat matImg1 = new Mat();
        
        /// <summary>
        /// Bitmap for display
        /// </summary>
        private Bitmap bmp1 = null;
        /// <summary>
        /// xf1 and yf1 (and xf2 and yf2 below) are the GL pixel zoom from frame size to panel size:
        /// a 1280-wide frame on a 640-wide panel gives 0.5.
        /// </summary>
        private float xf1 = 0;
        private float yf1 = 0;
        /// <summary>
        /// bmp1 and bmp2 pass each built frame from a worker to display1 or display2, which dispose
        /// it after drawing.
        /// </summary>
        private Bitmap bmp2 = null;
        private float xf2 = 0;
        private float yf2 = 0;

        /// <summary>
        /// VideoWriter for recording
        /// </summary>
        private VideoWriter writer = null;
        /// <summary>
        /// A non-empty path here asks the screen 1 worker to save its next frame to that file; the
        /// worker clears it after writing.
        /// </summary>
        private string screenshot = "";

        /// <summary>
        /// Drag flag
        /// </summary>
        private bool dragging = false;
        /// <summary>
        /// dragging is set from the first left click until the measurement is fixed. dragging2 is
        /// set only in angle mode, once the middle point is fixed.
        /// </summary>
        private bool dragging2 = false;
        /// <summary>
        /// Start, end and middle points of the measurement, in frame pixel coordinates rather than
        /// panel coordinates.
        /// </summary>
        private Point mouse_s = new Point(0, 0);
        private Point mouse_e = new Point(0, 0);
        private Point mouse_m = new Point(0, 0);

        /// <summary>
        /// 計測フラグ
        /// </summary>
        private bool measure = false;

        /// <summary>
        /// FPS行カウンタ
        /// </summary>
        int framecounter = 0;
        /// <summary>
        /// framecounter counts frames drawn by display1 and becomes fps each second in tmrFps_Tick.
        /// maxfps is the highest fps seen so far, and it caps the recording rate.
        /// </summary>
        int fps = 0;
        int maxfps = 0;
        /// <summary>
        /// Frame rate given to the VideoWriter; it also sets the worker's frame time while
        /// recording.
        /// </summary>
        int recfps = 0;

        Size size = new Size(0, 0);
        /// <summary>
        /// Time since recording started, drawn on screen as REC mm:ss.
        /// </summary>
        Stopwatch rectime = new Stopwatch();
        /// <summary>
        /// Last measure mode the worker saw; a change in VM.measure_mode ends the current
        /// measurement.
        /// </summary>
        int measure_mode = 0;

        //図ったように、Cursor.Currentに見てる意味がなく、WYSIWYGにならないので、自分で管理する。
        Cursor cursor = null;

        //===============================================================================
        // Construct & destructor
        //===============================================================================
        /// <summary>
        /// Construct
        /// </summary>
        public FormImage()
        {
            InitializeComponent();
        }

        //===============================================================================
        // Public method
        //===============================================================================
        public void releaseCamera()
        {
            // The mode goes to INITIAL first, so the worker shows the background instead of
            // reading. The camera is then disposed under the capture lock, which waits for any
            // read already under way.
            VM.mode1 = VariableManager.MODE.INITIAL;

            lock (capture1)
            {
                capture1camera.Dispose();
                capture1camera = null;
                capture1 = null;
            }

            // Buttons are refreshed for the INITIAL mode.
            setScreen1Button();
            setScreen2Button();
        }

        public void newCamera()
        {
            // Starts polling for the device; tmrCameraCheck_Tick makes a found camera the screen 1
            // source again.
            startCameraCheckTimer();
        }

        private void FormImage_Load(object sender, EventArgs e)
        {
            // Only screen 1 shows at start. The second screen appears through setScreen2Visible or
            // SetMovieToScreen2, and the control panels appear through mouse movement.
            Screen2.Visible = false;
            Screen1ControlPanel.Visible = false;
            Screen2ControlPanel.Visible = false;

            // cursor keeps the form's own cursor. The measurement code compares Screen1.Cursor
            // against it to know whether it has hidden the pointer.
            cursor = VM.cursor;
            Screen1.Cursor = VM.cursor;

            // GL state of both panels is set up before the workers start drawing into them.
            InitScreen1();
            InitScreen2();

            // DeviceFilter returns -1 when no matching device is found.
            int DeviceId = DeviceFilter.GetDeviceNumber();
            if ( DeviceId == -1)
            {
                // Without the device, an error box is shown and the application is asked to exit.
                MessageBox.Show("Pelranexが接続されていないか、パソコンで認識出来ていません。接続を確認して、再度プログラムを起動させてください。", "起動エラー",MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
            else
            {
                capture1camera = new VideoCapture(DeviceId);

                // The mode becomes CAMERA_VIEW at once. The width the camera reports on opening
                // then picks the size set: a width equal to the USB3 default selects the USB3
                // width and height, and any other width selects the USB2 ones. That size and the
                // default frame rate are then requested from the camera.
                VM.mode1 = VariableManager.MODE.CAMERA_VIEW;

                // USB3.0かどうか区別する。
                if (capture1camera.FrameWidth == VM.DEFAULT_WIDTH_USB3)
                {
                    VM.DEFAULT_WIDTH = VM.DEFAULT_WIDTH_USB3;
                    VM.DEFAULT_HEIGHT = VM.DEFAULT_HEIGHT_USB3;
                }
                else
                {
                    VM.DEFAULT_WIDTH = VM.DEFAULT_WIDTH_USB2;
                    VM.DEFAULT_HEIGHT = VM.DEFAULT_HEIGHT_USB2;
                }
                // The window title is refreshed after the default size changes.
                VM.frmMain.SetWindowTitle();

                capture1camera.Set(CaptureProperty.FrameWidth, VM.DEFAULT_WIDTH);
                capture1camera.Set(CaptureProperty.FrameHeight, VM.DEFAULT_HEIGHT);
                capture1camera.Set(CaptureProperty.Fps, VM.DEFAULT_FRAME);
                // Only now does the worker's source point at the configured camera.
                capture1 = capture1camera;
            }

            // Workerスレ起動(1回だけ起動する)
            if (worker1 == null)
            {
                // The null checks keep a second worker from starting. Each worker gets the form as
                // its argument, and cancellation is enabled.
                worker1 = new BackgroundWorker();
                worker1.WorkerReportsProgress = true;
                worker1.WorkerSupportsCancellation = true;
                worker1.DoWork += DoWork1;
                worker1.RunWorkerAsync(this);
            }

            if (worker2 == null)
            {
                // Workerスレ起動(1回だけ起動する)
                worker2 = new BackgroundWorker();
                worker2.WorkerReportsProgress = true;
                worker2.WorkerSupportsCancellation = true;
                worker2.DoWork += DoWork2;
                worker2.RunWorkerAsync(this);
            }

            // Buttons are set for the mode now in effect, and tmrFps starts the once-per-second
            // frame count.
            setScreen1Button();
            setScreen2Button();
            tmrFps.Enabled = true;
        }

        void tmrCameraCheck_Tick(object sender, EventArgs e)
        {
            // The timer is stopped during the check so ticks cannot overlap. It is restarted only
            // when no device is found, so polling repeats every 500 ms until one appears.
            tmrCameraCheck.Enabled = false;

            int DeviceId = DeviceFilter.GetDeviceNumber();
            if (DeviceId == -1)
            {
                tmrCameraCheck.Enabled = true;
            }
            else
            {
                // Same opening sequence as FormImage_Load: open the device, pick the USB3 or USB2
                // defaults by reported width, request the size and frame rate, then make the
                // camera the worker's source.
                capture1camera = new VideoCapture(DeviceId);

                VM.mode1 = VariableManager.MODE.CAMERA_VIEW;

                // USB3.0かどうか区別する。
                if (capture1camera.FrameWidth == VM.DEFAULT_WIDTH_USB3)
                {
                    VM.DEFAULT_WIDTH = VM.DEFAULT_WIDTH_USB3;
                    VM.DEFAULT_HEIGHT = VM.DEFAULT_HEIGHT_USB3;
                }
                else
                {
                    VM.DEFAULT_WIDTH = VM.DEFAULT_WIDTH_USB2;
                    VM.DEFAULT_HEIGHT = VM.DEFAULT_HEIGHT_USB2;
                }
                VM.frmMain.SetWindowTitle();

                capture1camera.Set(CaptureProperty.FrameWidth, VM.DEFAULT_WIDTH);
                capture1camera.Set(CaptureProperty.FrameHeight, VM.DEFAULT_HEIGHT);
                capture1camera.Set(CaptureProperty.Fps, VM.DEFAULT_FRAME);
                capture1 = capture1camera;
            }

            // Buttons are refreshed whether or not a camera was found.
            setScreen1Button();
            setScreen2Button();
        }

        private void startCameraCheckTimer()
        {
            // The screen 1 worker calls this when the camera is lost. A WinForms Timer runs on the
            // UI thread's message loop, so the enable is sent there with Invoke.
            if (InvokeRequired)
            {
                Invoke(new delegateStartCameraCheckTimer(startCameraCheckTimer));
            }
            else
            {
                tmrCameraCheck.Enabled = true;
            }
        }

        private delegate void delegateStartCameraCheckTimer();

        private void FormImage_Resize(object sender, EventArgs e)
        {
            // The panels are laid out again on every resize of the form.
            SetDisplayAdjust();
        }

        private void SetDisplayAdjust()
        {
            // With Screen2 shown (docked right), it takes half the client width, and Screen1
            // (docked to fill) takes the rest: a 958-pixel-wide client gives each screen 479
            // pixels.
            if (Screen2.Visible)
            {
                Screen2.Width = ClientSize.Width / 2;
                Screen2ControlPanel.Width = Screen2.Width;
                Screen1ControlPanel.Width = Screen1.Width;
            }
            // Each control panel is a 60-pixel strip over the bottom of its screen; Screen2's
            // strip starts where Screen1 ends.
            Screen1ControlPanel.Top = Screen1.Height - 60;
            Screen1ControlPanel.Left = 0;
            Screen1ControlPanel.Width = Screen1.Width;
            Screen1ControlPanel.Height = 60;

            Screen2ControlPanel.Top = Screen2.Height - 60;
            Screen2ControlPanel.Left = Screen1.Width;
            Screen2ControlPanel.Width = Screen2.Width;
            Screen2ControlPanel.Height = 60;
        }

        private delegate void deleSetScreen1Button();

        private void setScreen1Button()
        {
            // This may be called from worker threads, so it calls itself again on the UI thread.
            if (InvokeRequired)
            {
                Invoke(new deleSetScreen1Button(setScreen1Button));
            }
            else
            {
                // Each mode sets the whole button group. Camera view allows recording and
                // snapshots. Recording shows the record button as a stop symbol and blocks
                // snapshots. A still image allows only stop. The three movie modes allow play or
                // pause, stop and the slider. INITIAL and unknown modes disable all of them.
                switch (VM.mode1)
                {
                    case VariableManager.MODE.INITIAL:
                        Screen1PlayHaltButton.Text = "▶";
                        Screen1PlayHaltButton.Enabled = false;
                        Screen1StopButton.Enabled = false;
                        Screen1RecordStartStopButton.Text = "📹";
                        Screen1RecordStartStopButton.Enabled = false;
                        Screen1PhotographingButton.Text = "📷";
                        Screen1PhotographingButton.Enabled = false;
                        Screen1Slider.Enabled = false;
                        break;
                    case VariableManager.MODE.CAMERA_VIEW:
                        Screen1PlayHaltButton.Text = "▶";
                        Screen1PlayHaltButton.Enabled = false;
                        Screen1StopButton.Enabled = false;
                        Screen1RecordStartStopButton.Text = "📹";
                        Screen1RecordStartStopButton.Enabled = true;
                        Screen1PhotographingButton.Text = "📷";
                        Screen1PhotographingButton.Enabled = true;
                        Screen1Slider.Enabled = false;
                        break;
                    case VariableManager.MODE.CAMERA_REC:
                        Screen1PlayHaltButton.Text = "▶";
                        Screen1PlayHaltButton.Enabled = false;
                        Screen1StopButton.Enabled = false;
                        Screen1RecordStartStopButton.Text = "■";
                        Screen1RecordStartStopButton.Enabled = true;
                        Screen1PhotographingButton.Text = "📷";
                        Screen1PhotographingButton.Enabled = false;
                        Screen1Slider.Enabled = false;
                        break;
                    case VariableManager.MODE.IMAGE_PLAY:
                        Screen1PlayHaltButton.Text = "▶";
                        Screen1PlayHaltButton.Enabled = false;
                        Screen1StopButton.Enabled = true;
                        Screen1RecordStartStopButton.Text = "📹";
                        Screen1RecordStartStopButton.Enabled = false;
                        Screen1PhotographingButton.Text = "📷";
                        Screen1PhotographingButton.Enabled = false;
                        Screen1Slider.Enabled = false;
                        break;
                    case VariableManager.MODE.MOVIE_PLAY:
                        // While playing, the play button shows a pause symbol; the other movie
                        // modes show play.
                        Screen1PlayHaltButton.Text = "⏸";
                        Screen1PlayHaltButton.Enabled = true;
                        Screen1StopButton.Enabled = true;
                        Screen1RecordStartStopButton.Text = "📹";
                        Screen1RecordStartStopButton.Enabled = false;
                        Screen1PhotographingButton.Text = "📷";
                        Screen1PhotographingButton.Enabled = false;
                        Screen1Slider.Enabled = true;
                        break;
                    case VariableManager.MODE.MOVIE_PAUSE:
                        Screen1PlayHaltButton.Text = "▶";
                        Screen1PlayHaltButton.Enabled = true;
                        Screen1StopButton.Enabled = true;
                        Screen1RecordStartStopButton.Text = "📹";
                        Screen1RecordStartStopButton.Enabled = false;
                        Screen1PhotographingButton.Text = "📷";
                        Screen1PhotographingButton.Enabled = false;
                        Screen1Slider.Enabled = true;
                        break;
                    case VariableManager.MODE.MOVIE_STOP:
                        Screen1PlayHaltButton.Text = "▶";
                        Screen1PlayHaltButton.Enabled = true;
                        Screen1StopButton.Enabled = true;
                        Screen1RecordStartStopButton.Text = "📹";
                        Screen1RecordStartStopButton.Enabled = false;
                        Screen1PhotographingButton.Text = "📷";
                        Screen1PhotographingButton.Enabled = false;
                        Screen1Slider.Enabled = true;
                        break;
                    default:
                        Screen1PlayHaltButton.Text = "▶";
                        Screen1PlayHaltButton.Enabled = false;
                        Screen1StopButton.Enabled = false;
                        Screen1RecordStartStopButton.Text = "📹";
                        Screen1RecordStartStopButton.Enabled = false;
                        Screen1PhotographingButton.Text = "📷";
                        Screen1PhotographingButton.Enabled = false;
                        Screen1Slider.Enabled = false;
                        break;
                }
            }
        }

        private delegate void deleSetScreen2Button();

        private void setScreen2Button()
        {
            if (InvokeRequired)
            {
                Invoke(new deleSetScreen2Button(setScreen2Button));
            }
            else
            {
                // Screen 2 has no camera or recording buttons; its table follows the movie and
                // image rules of screen 1.
                switch (VM.mode2)
                {
                    case VariableManager.MODE.INITIAL:
                        Screen2PlayHaltButton.Text = "▶";
                        Screen2PlayHaltButton.Enabled = false;
                        Screen2StopButton.Enabled = false;
                        Screen2Slider.Enabled = false;
                        break;
                    case VariableManager.MODE.IMAGE_PLAY:
                        Screen2PlayHaltButton.Text = "▶";
                        Screen2PlayHaltButton.Enabled = false;
                        Screen2StopButton.Enabled = true;
                        Screen2Slider.Enabled = false;
                        break;
                    case VariableManager.MODE.MOVIE_PLAY:
                        Screen2PlayHaltButton.Text = "⏸";
                        Screen2PlayHaltButton.Enabled = true;
                        Screen2StopButton.Enabled = true;
                        Screen2Slider.Enabled = true;
                        break;
                    case VariableManager.MODE.MOVIE_PAUSE:
                        Screen2PlayHaltButton.Text = "▶";
                        Screen2PlayHaltButton.Enabled = true;
                        Screen2StopButton.Enabled = true;
                        Screen2Slider.Enabled = true;
                        break;
                    case VariableManager.MODE.MOVIE_STOP:
                        Screen2PlayHaltButton.Text = "▶";
                        Screen2PlayHaltButton.Enabled = true;
                        Screen2StopButton.Enabled = true;
                        Screen2Slider.Enabled = true;
                        break;
                    default:
                        Screen2PlayHaltButton.Text = "▶";
                        Screen2PlayHaltButton.Enabled = false;
                        Screen2StopButton.Enabled = false;
                        Screen2Slider.Enabled = false;
                        break;
                }
            }
        }

        public Scalar GetLineColor()
        {
            // VM.line_color is read as a packed ARGB value. The Scalar is built in B, G, R order
            // because the OpenCV frames here are BGR, and the alpha channel is dropped.
            Color lineColor = Color.FromArgb(VM.line_color);
            return new Scalar(lineColor.B, lineColor.G, lineColor.R);
        }

        //===============================================================================
        // Screen1
        //===============================================================================
        private void InitScreen1()
        {
            // Screen1's GL context is made current before any GL call, because each panel has its
            // own context; the viewport covers the whole panel.
            Screen1.MakeCurrent();
            GL.ClearColor(Color.Black);
            GL.Viewport(0, 0, Screen1.Size.Width, Screen1.Size.Height);

            // Resize and MouseMove are hooked here, in addition to the handlers set in the
            // designer.
            Screen1.Resize += new EventHandler(Screen1_Resize);
            Screen1.MouseMove += new MouseEventHandler(Screen1_MouseMove);
        }

        void Screen1_Resize(object sender, EventArgs e)
        {
            Screen1.MakeCurrent();
            // The viewport follows the panel size, so DrawPixels keeps mapping to the full panel.
            GL.Viewport(0, 0, Screen1.Size.Width, Screen1.Size.Height);
        }

        void Screen1_MouseMove(object sender, MouseEventArgs e)
        {
            // A pointer within 20 pixels of the top shows the main menu; lower down, the menu is
            // hidden.
            if (e.Location.Y > 20)
                VM.frmMain.SetMenuVisible(false);
            else
                VM.frmMain.SetMenuVisible(true);

            // The control panel appears when the pointer is within 50 pixels of the bottom, and
            // screen 2's panel is hidden at the same time.
            Screen1ControlPanel.Visible = e.Location.Y >= Screen1.Bottom - 50;
            Screen2ControlPanel.Visible = false;

            //計測中の画像を取り込んでしまうかもしれないので、ここで計算する。
            if (VM.measure_mode == 0)
            {
                if (dragging)
                {
                    // Panel coordinates are scaled to frame pixels: with a 1280-wide frame on a
                    // 640-wide panel, e.X = 100 maps to 200. In line mode only the end point
                    // follows the pointer.
                    mouse_e.X = (int)((1d * mat1.Width / Screen1.Width) * e.X);
                    mouse_e.Y = (int)((1d * mat1.Height / Screen1.Height) * e.Y);
                }
            }
            else
            {
                // In angle mode, the end and middle points move together until the middle is
                // fixed; after that, only the end moves.
                if (dragging && !dragging2)
                {
                    // 中点まで
                    mouse_e.X = (int)((1d * mat1.Width / Screen1.Width) * e.X);
                    mouse_e.Y = (int)((1d * mat1.Height / Screen1.Height) * e.Y);
                    mouse_m.X = mouse_e.X;
                    mouse_m.Y = mouse_e.Y;
                }
                else if (dragging && dragging2)
                {
                    // 終点まで
                    mouse_e.X = (int)((1d * mat1.Width / Screen1.Width) * e.X);
                    mouse_e.Y = (int)((1d * mat1.Height / Screen1.Height) * e.Y);
                }
            }
        }

        private void Screen1_MouseDown(object sender, MouseEventArgs e)
        {
            // Left clicks form a small state machine. The first click sets the start and begins
            // dragging. In line mode the second click fixes the end. In angle mode the second
            // click fixes the middle (dragging2) and the third fixes the end. measure stays true
            // after the end is fixed, so the overlay remains until a right click.
            if (!dragging && e.Button == MouseButtons.Left)
            {
                // 起点を決める
                measure = true;
                dragging = true;
                // The system cursor is hidden while measuring, and Cursors.No is set as a marker
                // that later checks use to know the cursor must be shown again.
                if (Screen1.Cursor==cursor)
                {
                    Cursor.Hide();
                    Screen1.Cursor = Cursors.No;
                }
                // Start, end and middle all begin at the clicked frame point, so the overlay
                // starts with zero length.
                mouse_s.X = (int)((1d * mat1.Width / Screen1.Width) * e.X);
                mouse_s.Y = (int)((1d * mat1.Height / Screen1.Height) * e.Y);
                mouse_e.X = mouse_s.X;
                mouse_e.Y = mouse_s.Y;
                mouse_m.X = mouse_s.X;
                mouse_m.Y = mouse_s.Y;
            }
            else if (dragging && e.Button == MouseButtons.Left && VM.measure_mode == 0)
            {
                // 直線モードで終点決定
                dragging = false;
                if (Screen1.Cursor == Cursors.No)
                {
                    Cursor.Show();
                    Screen1.Cursor = cursor;
                }
            }
            else if (dragging2 && e.Button == MouseButtons.Left && VM.measure_mode == 1)
            {
                // 角度モードで終点決定
                dragging = false;
                // This branch is tested before the middle-point branch below, so a third click in
                // angle mode ends the drag instead of moving the middle point again.
                dragging2 = false;
                if (Screen1.Cursor == Cursors.No)
                {
                    Cursor.Show();
                    Screen1.Cursor = cursor;
                }
            }
            else if (dragging && e.Button == MouseButtons.Left && VM.measure_mode == 1)
            {
                // 角度モードで中点決定
                dragging2 = true;
                // Middle and end are both set to the clicked point; MouseMove then moves only the
                // end.
                mouse_m.X = (int)((1d * mat1.Width / Screen1.Width) * e.X);
                mouse_m.Y = (int)((1d * mat1.Height / Screen1.Height) * e.Y);
                mouse_e.X = mouse_m.X;
                mouse_e.Y = mouse_m.Y;
            }

            if (e.Button == MouseButtons.Right)
            {
                // A right click clears the measurement in any state.
                MeasureEnd();
            }
        }

        private void MeasureEnd()
        {
            // The worker calls this when the measure mode changes, so it runs again on the UI
            // thread before touching the cursor.
            if (InvokeRequired)
            {
                callMeasureEnd cb = new callMeasureEnd(MeasureEnd);
                Invoke(cb);
                return ;
            }

            // Clearing measure removes the overlay from the next frame. The cursor is restored
            // only if a measurement hid it.
            dragging = false;
            dragging2 = false;
            measure = false;
            if (Screen1.Cursor == Cursors.No)
            {
                Cursor.Show();
                Screen1.Cursor = cursor;
            }
        }

        private void Screen1_MouseUp(object sender, MouseEventArgs e)
        {
            //いつも掴んどくモードだと機能しない。溜め込んで置いて、RightDownでまとめて確定させることにした。
        }

        private long CalcDistanse(Mat src)
        {
            // The points are in frame pixels of src. Dividing by the ratio of src size to the
            // default camera size maps them back to camera pixels: a 1920-wide frame against a
            // 1920 default gives a ratio of 1.
            double Ratiox = (1d * src.Width / VM.DEFAULT_WIDTH);
            double Ratioy = (1d * src.Height / VM.DEFAULT_HEIGHT);

            // The initial mpd is always replaced by the switch, whose default branch covers every
            // zoom value other than 1 and 2.
            double mpd = 2.92;
            double dp = 1;

            switch (VM.zoom)
            {
                case 2:
                    mpd = VM.dist_mpd2;
                    break;
                case 1:
                    mpd = VM.dist_mpd1;
                    break;
                case 0:
                default:
                    mpd = VM.dist_mpd0;
                    break;
            }

            // Euclidean distance in camera pixels, times mpd, truncated to long: from (0,0) to
            // (30,40) at ratio 1 the distance is 50 pixels, and with mpd = 2 the result is 100.
            return (long)(Math.Sqrt(Math.Pow((1f * mouse_e.X / Ratiox - 1f * mouse_s.X / Ratiox), 2) + Math.Pow((1f * mouse_e.Y / Ratioy - 1f * mouse_s.Y / Ratioy), 2)) * mpd / dp);
        }

        //始点　中点　終点 の座標で角VKBを求める.（余弦定理）cosθ= `[ (VK^2＋VB^2－KB^2） /（2・VK・VB) ］
        public double CalcAngle()
        {
            // Angle at the middle point between the start and the end. With start (0,0), middle
            // (10,0) and end (10,10): VK = 10, VB = 10 and KB² = 200, so cos = (100 + 100 − 200) /
            // 200 = 0 and the result is 90.
            double angle = 0;
            double VK = Math.Sqrt(Math.Pow(mouse_m.X - mouse_s.X, 2) + Math.Pow(mouse_m.Y - mouse_s.Y, 2));   //角の各辺の長さを求める.
            double VB = Math.Sqrt(Math.Pow(mouse_e.X - mouse_m.X, 2) + Math.Pow(mouse_e.Y - mouse_m.Y, 2));
            double KB = Math.Sqrt(Math.Pow(mouse_s.X - mouse_e.X, 2) + Math.Pow(mouse_s.Y - mouse_e.Y, 2));
            //逆余弦を求める（ラジアン値⇒360分法の度）.                  
            angle = Math.Acos(((Math.Pow(VK, 2) + Math.Pow(VB, 2) - Math.Pow(KB, 2)) / (2 * VK * VB))) * (180 / Math.PI);
            // Rounded to two decimals for the on-screen label.
            angle = Math.Round(angle, 2);

            // A zero-length side gives 0/0, and Acos of that is NaN; NaN results are shown as 0.
            if (double.IsNaN(angle))
            {
                angle = 0;
            }
            return angle;
        }

        //===============================================================================
        // Screen1 - method
        //===============================================================================
        public void  SetMovieToScreen1(string filename)
        {
            // The wait cursor shows while the file opens, and the form's own cursor is put back at
            // the end.
            Cursor.Current = Cursors.WaitCursor;
            // A recording under way is finished first, so its file is closed and saved.
            if (VM.mode1 == VariableManager.MODE.CAMERA_REC)
            {
                RecStartEnd();
            }

            // Only the lowercase extensions .mp4 and .avi open as movies; any other file is read
            // as an image with ImRead.
            string ext = System.IO.Path.GetExtension(filename);
            if (ext == ".mp4" || ext == ".avi" )
            {
                // Video
                VideoCapture previous = capture1movie;
                capture1movie = new VideoCapture(filename);
                // The container's reported FrameCount sets the slider range: 300 frames give
                // positions 0 to 299.
                int framecount = (int)capture1movie.Get(CaptureProperty.FrameCount);

                Screen1Slider.Minimum = 0;
                Screen1Slider.Maximum = framecount - 1;
                Screen1Slider.Value = 0;

                // Playback starts at once; the worker picks up the new movie as soon as capture1
                // is swapped.
                VM.mode1 = VariableManager.MODE.MOVIE_PLAY;

                capture1 = capture1movie;
                // A movie already open is disposed after the swap, under the lock of its reads.
                if (previous != null)
                {
                    lock (previous)
                    {
                        previous.Dispose();
                    }
                }
            }
            else
            {
                // Image
                if (matImg1 != null)
                {
                    // The previous still image is released before the new one is read.
                    matImg1.Dispose();
                    matImg1 = null;
                }

                // ImreadModes.AnyColorを使うと、iPhone 5など再生できない問題が発生
                matImg1 = Cv2.ImRead(filename, ImreadModes.Color);

                // A still image has one position, so the slider range is 0 to 0.
                Screen1Slider.Minimum = 0;
                Screen1Slider.Maximum = 0;
                Screen1Slider.Value = 0;

                VM.mode1 = VariableManager.MODE.IMAGE_PLAY;
            }

            setScreen1Button();

            Cursor.Current = cursor;
        }

        private void Screen1PlayHaltButton_Click(object sender, EventArgs e)
        {
            // Player
            if (VM.mode1 == VariableManager.MODE.CAMERA_VIEW ||
                VM.mode1 == VariableManager.MODE.CAMERA_REC)
            {
                // Camera modes have no playback, so the button does nothing there.
                return;
            }

            switch (VM.mode1)
            {
                case VariableManager.MODE.MOVIE_PLAY:
                    VM.mode1 = VariableManager.MODE.MOVIE_PAUSE;
                    break;
                case VariableManager.MODE.MOVIE_PAUSE:
                    // Resuming at the last frame, from pause or stop, first rewinds the capture
                    // and slider to frame 0, so play restarts from the beginning.
                    if (Screen1Slider.Value == Screen1Slider.Maximum)
                    {
                        capture1.Set(CaptureProperty.PosFrames, 0);
                        Screen1Slider.Value = 0;
                    }
                    VM.mode1 = VariableManager.MODE.MOVIE_PLAY;
                    break;
                case VariableManager.MODE.MOVIE_STOP:
                    if (Screen1Slider.Value == Screen1Slider.Maximum)
                    {
                        capture1.Set(CaptureProperty.PosFrames, 0);
                        Screen1Slider.Value = 0;
                    }
                    VM.mode1 = VariableManager.MODE.MOVIE_PLAY;
                    break;
            }

            setScreen1Button();
        }

        private void Screen1StopButton_Click(object sender, EventArgs e)
        {
            // Player
            if (VM.mode1 == VariableManager.MODE.CAMERA_VIEW ||
                VM.mode1 == VariableManager.MODE.CAMERA_REC)
            {
                return;
            }

            // capture1 points back at the camera before the movie is disposed, so the read loop
            // never picks up the disposed capture; a read already under way holds the movie's
            // lock, and the movie is disposed only after it.
            capture1 = capture1camera;
            if (capture1movie != null)
            {
                lock (capture1movie)
                {
                    capture1movie.Dispose();
                }
                capture1movie = null;
            }

            // The slider resets, and the camera view and its buttons come back.
            Screen1Slider.Value = 0;
            VM.mode1 = VariableManager.MODE.CAMERA_VIEW;
            setScreen1Button();
        }

        private void Screen1Slider_Scroll(object sender, EventArgs e)
        {
            // Only movie modes seek. The chosen frame is read into mat1 under the capture lock, so
            // while paused the worker shows that frame; while playing, reading continues from
            // there.
            if (VM.mode1 == VariableManager.MODE.MOVIE_PLAY ||
                VM.mode1 == VariableManager.MODE.MOVIE_PAUSE ||
                VM.mode1 == VariableManager.MODE.MOVIE_STOP)
            {
                lock (capture1)
                {
                    capture1.Set(CaptureProperty.PosFrames, Screen1Slider.Value);
                    capture1.Read(mat1);
                }
            }
        }

        public void RecStartEnd()
        {
            // Toggles recording. From CAMERA_VIEW it opens a writer and enters CAMERA_REC. From
            // CAMERA_REC it closes the writer, reloads the thumbnails and returns to CAMERA_VIEW.
            // Other modes only refresh the buttons.
            if (VM.mode1 == VariableManager.MODE.CAMERA_VIEW)
            {
                // 非録画状態なので、録画状態へ
                string datename = DateTime.Now.ToString("yyyyMMddHHmmss");
                // The file name is the current time in yyyyMMddHHmmss form; the extension and
                // codec both come from movie_format.
                string movieext = VM.MOVIE_EXT[VM.movie_format];
                string moviecdc = VM.MOVIE_CODEC[VM.movie_format];
                // The FourCC is built from the four characters of the codec string; the "DIB "
                // entry uses 0 instead.
                int fourcc = VideoWriter.FourCC(moviecdc[0], moviecdc[1], moviecdc[2], moviecdc[3]);
                if (moviecdc=="DIB ")
                {
                    fourcc = 0;
                }

                // A requested rate above the measured maxfps is lowered to the highest of 30, 25,
                // 15 or 10 that maxfps reaches. A request of 60 with maxfps 27 records at 25, and
                // maxfps below 15 gives 10.
                recfps = VM.FRAMERATE_VALUE[VM.framerate];
                if (recfps > maxfps)
                {
                    if (maxfps >= 30)
                    {
                        recfps = 30;
                    }
                    else if (maxfps >= 25)
                    {
                        recfps = 25;
                    }
                    else if (maxfps >= 15)
                    {
                        recfps = 15;
                    }
                    else
                    {
                        recfps = 10;
                    }
                }
                
                // The frame size is the chosen movie size; the worker resizes each frame to it
                // before writing.
                writer = new VideoWriter(Path.Combine(VM.save_path, datename + "." + movieext), fourcc, recfps, VM.MOVIE_SIZE_VALUE[VM.movie_size], true);
                // A writer that did not open (codec or path) would save nothing: recording does
                // not start.
                if (!writer.IsOpened())
                {
                    writer.Dispose();
                    writer = null;
                    MessageBox.Show("録画を開始できませんでした。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Recording time restarts from zero for the REC label.
                VM.mode1 = VariableManager.MODE.CAMERA_REC;
                rectime.Reset();
                rectime.Start();
            }
            else if (VM.mode1 == VariableManager.MODE.CAMERA_REC)
            {
                // writer is cleared first so the read loop stops writing. The 100 ms pause gives a
                // frame already past its null check time to finish Write, and Dispose waits for the
                // writer's lock, which the loop holds while it writes.
                VideoWriter tmp = writer;
                writer = null;
                Thread.Sleep(100);
                lock (tmp)
                {
                    tmp.Dispose();
                }

                // Thumbnails reload so the finished file appears.
                VM.frmThumbnail.FileLoad();

                VM.mode1 = VariableManager.MODE.CAMERA_VIEW;
                rectime.Stop();
                rectime.Reset();
            }

            setScreen1Button();
        }

        private void Screen1RecordStartStopButton_Click(object sender, EventArgs e)
        {
            // Folder watching is released while recording starts or stops, and set again
            // afterwards.
            VM.frmThumbnail.ReleaseWatchFolder();
            RecStartEnd();
            VM.frmThumbnail.SetWatchFolder();
        }

        public void ScreenShot()
        {
            // This only chooses the file name; the worker writes the next frame to it. A name
            // clash adds a counter (stamp_1, stamp_2 and so on) until no file has that name.
            string datename = DateTime.Now.ToString("yyyyMMddHHmmss");
            string save_imgext = VM.IMAGE_EXT[VM.image_format];
            string save_full_filename = Path.Combine(VM.save_path, datename + "." + save_imgext);
            int nn = 1;
            while (File.Exists(save_full_filename))
            {
                save_full_filename = Path.Combine(VM.save_path, datename + "_" + nn.ToString() + "." + save_imgext);
                nn++;
            }
            screenshot = save_full_filename;
        }

        private void Screen1PhotographingButton_Click(object sender, EventArgs e)
        {
            // Snapshots are taken only in camera view, not while recording or playing.
            if (VM.mode1 == VariableManager.MODE.CAMERA_VIEW)
            {
                ScreenShot();
            }
        }

        //===============================================================================
        // Screen1 - ドラッグ＆ドロップ
        //===============================================================================
        private void Screen1_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted; anything else gets no drop effect.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void Screen1_DragDrop(object sender, DragEventArgs e)
        {
            string[] path_names;
            // Only the first dropped file is opened.
            path_names = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            SetMovieToScreen1(path_names[0]);
        }

        //===============================================================================
        // キャプチャを別スレで動かす。
        //===============================================================================
        private void DoWork1(object sender, DoWorkEventArgs e)
        {
            // Runs until cancelled. Each pass builds a frame, draws it on the UI thread through
            // Invoke, then sleeps to keep the frame time near the mode's target.
            Stopwatch sw = new Stopwatch();
            while (true)
            {
                // While the settings screen is open, the loop idles in one-second steps and
                // neither reads nor draws.
                if (VM.setting)
                {
                    // 環境設定画面に切り替わった場合
                    Thread.Sleep(1000);
                    continue;
                }
                //処理時間をストップウォッチで計測し、表示レート以上であれば、待機を入れてFPSを整える。
                sw.Reset();
                sw.Start();

                // Any exception while building or drawing is dropped, and the loop goes on to the
                // next frame.
                try
                {
                    // 表示用mat1の更新        
                    createMatView1();

                    // 画面表示と矩形選択の座標計算
                    callDisplay1 cb = new callDisplay1(display1);
                    // Invoke blocks until display1 has run, so each frame is drawn before the next
                    // one is built.
                    Invoke(cb);
                }
                catch ( Exception )
                {
                    
                }

                if (worker1.CancellationPending)
                {
                    // 停止命令を受けていたら終了処理
                    e.Cancel = true;
                    return;
                }
                
                sw.Stop();
                // Target frame time in ms: 33 by default, 16 in camera view, 1000 / recfps while
                // recording (40 at 25 fps), and the movie's frame interval less 1 while playing.
                int rate = 33;   // 端的に30fpsを目標とする。

                switch (VM.mode1)
                {
                    // 動画表示では次フレームまでの時間からDelayを調整する。
                    case VariableManager.MODE.CAMERA_VIEW:
                        rate = 16;
                        break;
                    case VariableManager.MODE.CAMERA_REC:
                        rate = 1000 / recfps;
                        break;
                    case VariableManager.MODE.MOVIE_PLAY:
                        // Fps is a double, so 30 fps gives 1000 / 30 - 1 = 32.3, truncated to 32
                        // ms. It is read under the capture lock, as the frames are, so a stop
                        // meanwhile gives the camera's rate instead of a disposed movie's.
                        lock (capture1)
                        {
                            rate = (int)((1000 / capture1.Fps) - 1);
                        }
                        break;
                    default:
                        break;
                }

                // Time spent on the frame is subtracted. With a 16 ms target and 10 ms of work,
                // the loop sleeps 6 ms; with 40 ms of work, the pause is floored at 1 ms.
                int delay = rate - (int)sw.ElapsedMilliseconds;
                if (delay < 1)
                {
                    delay = 1;
                }
                Thread.Sleep(delay);
            }
        }

        private void RefreshThumbnail()
        {
            // Invoked from the worker after a snapshot is saved, so the thumbnail list reloads on
            // the UI thread.
            VM.frmThumbnail.FileLoad();
        }

        private void createMatView1()
        {
            //　カメラ、動画、画像から、mat1ハンドルを取得する。
            switch (VM.mode1)
            {
                // Builds bmp1 for the current mode. It uses the background image when there is no
                // camera; otherwise it uses the still image, the held frame or a newly read one.
                // Overlays, recording and the snapshot are applied in between.
                case VariableManager.MODE.INITIAL:
                    // カメラが1台もない場合
                    xf1 = 0.5f;
                    yf1 = 0.5f;
                    System.Reflection.Assembly ass = System.Reflection.Assembly.GetExecutingAssembly();
                    bmp1 = new System.Drawing.Bitmap(ass.GetManifestResourceStream("Pelranex.background.bmp"));
                    return;
                default:
                    // 何もしない
                    break;
            }

            System.GC.Collect();

            //途中で計測モードが変わったらメジャー機能を解除。
            if (measure_mode != VM.measure_mode)
            {
                // A change of measure mode since the last frame ends the current measurement.
                measure_mode = VM.measure_mode;
                MeasureEnd();
            }

            // shotMat is this call's working frame. Overlays are drawn on it after any copy into
            // mat1, so the held frames stay free of overlays.
            using (Mat shotMat = new OpenCvSharp.Mat())
            {
                if (VM.mode1 == VariableManager.MODE.IMAGE_PLAY)
                {
                    // Still image: it is copied both into the working frame and into mat1, which
                    // the mouse-to-frame scaling uses.
                    matImg1.CopyTo(shotMat);
                    matImg1.CopyTo(mat1);
                } 
                else if (VM.mode1 == VariableManager.MODE.MOVIE_STOP ||
                    VM.mode1 == VariableManager.MODE.MOVIE_PAUSE)
                {
                    // Paused or stopped: the held frame is reused, including one a slider seek
                    // read into mat1.
                    mat1.CopyTo(shotMat);
                }
                else
                {
                    // 画面表示 (カメラはnullではないが、動画再生終了している場合もある。)
                    try
                    {
                        // The read is done under the source's lock, so stop and release code
                        // cannot dispose the source mid-read. Read errors are swallowed and leave
                        // shotMat empty.
                        lock (capture1)
                        {
                            capture1.Read(shotMat);

                        }
                    }
                    catch (System.AccessViolationException)
                    {

                    }
                    catch (System.Exception)
                    {

                    }

                    // カメラのコネクションが切れた場合を考慮
                    if (VM.mode1 == VariableManager.MODE.CAMERA_VIEW ||
                        VM.mode1 == VariableManager.MODE.CAMERA_REC)
                    {
                        // In camera modes, a frame that is not continuous is taken as a lost
                        // connection. Any recording is closed and the thumbnails reloaded, the
                        // camera is disposed, the mode falls to INITIAL, and device polling
                        // restarts.
                        if (!shotMat.IsContinuous())
                        {
                            // 画面が続けて停止した場合に、下の2つで呼び出しものとが動かなくなることがある。
                            if( VM.mode1 == VariableManager.MODE.CAMERA_REC)
                            {
                                writer.Dispose();

                                writer = null;

                                VM.frmThumbnail.FileLoad();
                            }

                            VM.mode1 = VariableManager.MODE.INITIAL;

                            lock (capture1)
                            {
                                capture1camera.Dispose();
                                capture1camera = null;
                                capture1 = null;
                            }

                            startCameraCheckTimer();
                            setScreen1Button();
                            setScreen2Button();

                            return;
                        }
                    }

                    // An empty frame keeps the last frame on screen. During playback it marks the
                    // end of the movie, so the capture rewinds to frame 0 and the slider resets,
                    // which loops playback.
                    if (shotMat.Empty())
                    {
                        //動画再生停止時
                        mat1.CopyTo(shotMat);
                        if (VM.mode1 == VariableManager.MODE.MOVIE_PLAY)
                        {
                            capture1.Set(CaptureProperty.PosFrames, 0);
                            SetTb1Value(0);
                        }
                    }
                    else
                    {
                        // A new frame becomes the held frame; during playback the slider advances
                        // one step per frame until it reaches its maximum.
                        shotMat.CopyTo(mat1);
                        if (VM.mode1 == VariableManager.MODE.MOVIE_PLAY)
                        {
                            if (GetTb1Value() != Screen1Slider.Maximum)
                            {
                                IncTb1Value();
                            }
                        }
                    }
                }

                // Pixel zoom for display1: panel size divided by frame size on each axis.
                xf1 = 1f * Screen1.Width / shotMat.Width;
                yf1 = 1f * Screen1.Height / shotMat.Height;

                //GLで描画中のMatから、描画処理を実施し、WriterのMatと分ける。
                Scalar lineColor = GetLineColor();

                // Flip, effects, the zoom label and the scale bar apply only in the camera modes,
                // not to movies or still images.
                if (VM.mode1 == VariableManager.MODE.CAMERA_REC || VM.mode1 == VariableManager.MODE.CAMERA_VIEW)
                {
                    // 初系列に関係するものはカメラと録画。
                    if (VM.reverse == 1)
                    {
                        // FlipMode.XY flips both axes, which turns the image by 180 degrees.
                        Cv2.Flip(shotMat, shotMat, FlipMode.XY);
                    }
                    
                    if (VM.effect_contrast != 0)
                    {
                        // Contrast is applied through the lookup table in VM.lut.
                        Cv2.LUT(shotMat, VM.lut, shotMat);
                    }
                    
                    if (VM.effect_saturation != 0 || VM.effect_brightness != 0 || VM.effect_temperature != 0)
                    {
                        AllEffect(shotMat, shotMat);
                    }
                    
                    if (VM.zoom != -1)
                    {
                        string zoomText = VM.ZOOM[VM.zoom];
                        // zoom_position 0 to 5 picks top left, top centre, top right, bottom left,
                        // bottom centre or bottom right; any other value draws at (5, 40).
                        Point p = VM.zoom_position == 0 ? new Point(5, 80) :
                                    VM.zoom_position == 1 ? new Point(shotMat.Width / 2 - 40, 80) :
                                    VM.zoom_position == 2 ? new Point(shotMat.Width - 95, 80) :
                                    VM.zoom_position == 3 ? new Point(5, shotMat.Height - 80) :
                                    VM.zoom_position == 4 ? new Point(shotMat.Width / 2 - 40, shotMat.Height - 80) :
                                    VM.zoom_position == 5 ? new Point(shotMat.Width - 95, shotMat.Height - 80) : new Point(5, 40);
                        Cv2.PutText(shotMat, zoomText, p, HersheyFonts.HersheySimplex, 1, lineColor, 1, LineTypes.AntiAlias);
                    }

                    if (VM.scale == 1)
                    {
                        // The scale bar gets thicker as the frame is shrunk for display: a zoom
                        // below 0.3 gives 3, below 1.0 gives 2, and otherwise 1. A 1280 frame on a
                        // 640 panel (0.5) draws at 2.
                        int scaleThickness = xf1 < 0.3f || yf1 < 0.3f ? 3 : xf1 < 1.0f || yf1 < 1.0f ? 2 : 1;
                        Point p = new Point(10, shotMat.Height - 20);
                        // The initial sd and snum are always replaced by the switch on zoom, whose
                        // default branch covers every value other than 1 and 2.
                        double sd = 34.3;
                        int snum = 50;
                        switch (VM.zoom)
                        {
                            case 2:
                                sd = VM.scale_unit2;
                                snum = VM.scale_cnt2;
                                break;
                            case 1:
                                sd = VM.scale_unit1;
                                snum = VM.scale_cnt1;
                                break;
                            case 0:
                            default:
                                sd = VM.scale_unit0;
                                snum = VM.scale_cnt0;
                                break;
                        }

                        // The baseline runs from x = 10 to 10 + sd·snum, 10 pixels below p. Then
                        // snum + 1 ticks, each 10 pixels tall, mark every sd pixels.
                        Cv2.Line(shotMat, new Point(0 + p.X, 10 + p.Y), new Point(sd * snum + p.X, 10 + p.Y), lineColor, scaleThickness, LineTypes.Link4, 0);
                        for (int nn = 0; nn <= snum; nn++)
                        {
                            Cv2.Line(shotMat, new Point(sd * nn + p.X, 10 + p.Y - 5), new Point(sd * nn + p.X, 10 + p.Y + 5), lineColor, scaleThickness, LineTypes.Link4, 0);
                        }
                    }
                }

                if (measure)
                {
                    if (VM.measure_mode == 0)
                    {
                        // Line mode draws from start to end and labels the CalcDistanse result
                        // with "um". The label's x shifts by the text length so the centre and
                        // right placements stay on the frame.
                        Cv2.Line(shotMat, mouse_s, mouse_e, lineColor, 1, LineTypes.AntiAlias, 0);
                        long dt = CalcDistanse(shotMat);
                        string meaText = dt.ToString() + "um";
                        Point p = VM.zoom_position == 0 ? new Point(5, 120) :
                                    VM.zoom_position == 1 ? new Point(shotMat.Width / 2 - meaText.Length * 10, 120) :
                                    VM.zoom_position == 2 ? new Point(shotMat.Width - meaText.Length * 20 - 25, 120) :
                                    VM.zoom_position == 3 ? new Point(5, shotMat.Height - 40) :
                                    VM.zoom_position == 4 ? new Point(shotMat.Width / 2 - meaText.Length * 10, shotMat.Height - 40) :
                                    VM.zoom_position == 5 ? new Point(shotMat.Width - meaText.Length * 20 - 25, shotMat.Height - 40) : new Point(5, 40);
                        Cv2.PutText(shotMat, meaText, p, HersheyFonts.HersheySimplex, 1, lineColor, 1, LineTypes.AntiAlias);
                    }
                    else
                    {
                        // Angle mode draws start to middle and middle to end, then labels the
                        // angle from CalcAngle.
                        Cv2.Line(shotMat, mouse_s, mouse_m, lineColor, 1, LineTypes.AntiAlias, 0);
                        Cv2.Line(shotMat, mouse_m, mouse_e, lineColor, 1, LineTypes.AntiAlias, 0);
                        double dt = CalcAngle();
                        string meaText = "deg " + dt.ToString();
                        Point p = VM.zoom_position == 0 ? new Point(5, 120) :
                                    VM.zoom_position == 1 ? new Point(shotMat.Width / 2 - meaText.Length * 10, 120) :
                                    VM.zoom_position == 2 ? new Point(shotMat.Width - meaText.Length * 20, 120) :
                                    VM.zoom_position == 3 ? new Point(5, shotMat.Height - 40) :
                                    VM.zoom_position == 4 ? new Point(shotMat.Width / 2 - meaText.Length * 10, shotMat.Height - 40) :
                                    VM.zoom_position == 5 ? new Point(shotMat.Width - meaText.Length * 20, shotMat.Height - 40) : new Point(5, 40);
                        Cv2.PutText(shotMat, meaText, p, HersheyFonts.HersheySimplex, 1, lineColor, 1, LineTypes.AntiAlias);
                    }
                }

                // 動画録画中の処理
                // The writer is taken once: a stop meanwhile clears the field, and disposes the
                // writer only under its lock, so a frame is written to an open writer or not at all.
                VideoWriter recWriter = writer;
                if( recWriter!=null )
                {
                    using (Mat rec = new Mat())
                    {
                        // The frame is resized to the writer's size with cubic interpolation. It
                        // carries the overlays drawn above, but not the REC label added below.
                        Cv2.Resize(shotMat, rec, VM.MOVIE_SIZE_VALUE[VM.movie_size], 0, 0, InterpolationFlags.Cubic);
                        lock (recWriter)
                        {
                            // The disposed check covers a stop that disposed the writer while this
                            // frame was waiting for the lock.
                            if (!recWriter.IsDisposed)
                            {
                                recWriter.Write(rec);
                            }
                        }
                    }
                }
                
                // スクリーンショット
                if (screenshot != "")
                {
                    using (Mat save = new Mat())
                    {
                        // The snapshot is saved at the chosen image size, with overlays but
                        // without the REC label. The path is then cleared, so only one frame is
                        // saved.
                        Cv2.Resize(shotMat, save, VM.IMAGE_SIZE_VALUE[VM.image_size], 0, 0, InterpolationFlags.Cubic);
                        Cv2.ImWrite(screenshot, save);
                        screenshot = "";

                        callRefreshThumbnail cb = new callRefreshThumbnail(RefreshThumbnail);
                        // The thumbnail refresh runs on the UI thread.
                        Invoke(cb);
                    }
                }

                // 空のデータがきた場合はそれは画面に出さず、無視する。
                // カメラのコネクションが切れた場合も終了する。
                if (shotMat.Empty())
                {
                    // In that case bmp1 is left as it was.
                    return;
                }

                if (VM.mode1 == VariableManager.MODE.CAMERA_REC)
                {
                    // カメラ-録画時のみ録画中を表示する
                    TimeSpan ts = rectime.Elapsed;
                    // Elapsed time is shown as minutes and seconds: 65 s gives REC 01:05.
                    string rectim = "REC " + ts.ToString(@"mm\:ss");
                        
                    Cv2.PutText(shotMat, rectim, new Point(5, 40), HersheyFonts.HersheySimplex, 1.6, lineColor, 1, LineTypes.AntiAlias);
                }
                //画面向けに、mat2bmpを作っておく。
                bmp1 = BitmapConverter.ToBitmap(shotMat);
            }
        }

        //===============================================================================
        // bmp1をGLで表示
        //===============================================================================
        public void display1()
        {
            try
            {

                // The bitmap is taken once from bmp1, locked as 32-bit BGRA and drawn with
                // DrawPixels. Raster position (-1, 1) is the top-left corner, and the negative y
                // zoom draws rows downward, because the bitmap's first row is the top.
                Bitmap bmp = bmp1;

                // get the bitmap data
                BitmapData bitmapData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

                // display bitmap
                Screen1.MakeCurrent();
                GL.MatrixMode(MatrixMode.Projection);
                GL.ClearColor(Color.White);
                GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);

                GL.PushMatrix();
                GL.LoadIdentity();
                GL.RasterPos2(-1, 1);
                GL.PixelZoom(1 * xf1, -1 * yf1);
                GL.DrawPixels(bitmapData.Width, bitmapData.Height, OpenTK.Graphics.OpenGL.PixelFormat.Bgra, OpenTK.Graphics.OpenGL.PixelType.UnsignedByte, bitmapData.Scan0);
                GL.PopMatrix();

                GL.MatrixMode(MatrixMode.Modelview);
                GL.Clear(ClearBufferMask.DepthBufferBit);

                // free resources
                bmp.UnlockBits(bitmapData);
                // The bitmap is disposed after drawing; the worker makes a new one for each frame.
                bmp.Dispose();

                Screen1.SwapBuffers();
                // Only frames drawn without an exception count toward fps, and so toward maxfps.
                framecounter++;
            }
            catch ( Exception )
            {
                
            }
        }

        private void AllEffect(InputArray src, OutputArray dst)
        {
            using (Mat bgrsrc = new Mat())
            {
                // Temperature scales blue by 1 − 0.01·t and red by 1 + 0.01·t: t = 20 gives blue ×
                // 0.8 and red × 1.2, saturating at 255 for 8-bit images.
                if (VM.effect_temperature != 0)
                {
                    Mat[] bgrMat = Cv2.Split(src.GetMat());
                    ref Mat B = ref bgrMat[0];
                    B *= (-0.01 * VM.effect_temperature) + 1;
                    ref Mat R = ref bgrMat[2];
                    R *= (0.01 * VM.effect_temperature) + 1;
                    Cv2.Merge(bgrMat, bgrsrc);
                    foreach (Mat channel in bgrMat)
                    {
                        channel.Dispose();
                    }
                }
                else
                {
                    src.GetMat().CopyTo(bgrsrc);
                }
                using (Mat hsv = new Mat())
                {
                    // Saturation and brightness are changed in HSV. S is scaled by (10·s + 255) /
                    // 255 and V by (5·b + 255) / 255, so s = 5 gives about 1.2, and negative
                    // values lower saturation or brightness.
                    Cv2.CvtColor(bgrsrc, hsv, ColorConversionCodes.BGR2HSV);
                    Mat[] hsvMat = Cv2.Split(hsv);
                    if (VM.effect_saturation != 0)
                    {
                        ref Mat S = ref hsvMat[1];
                        S = S * ((10 * VM.effect_saturation + 255.0) / 255.0);
                    }
                    if (VM.effect_brightness != 0)
                    {
                        ref Mat V = ref hsvMat[2];
                        V = V * ((5 * VM.effect_brightness + 255.0) / 255.0);
                    }
                    Cv2.Merge(hsvMat, hsv);
                    foreach (Mat channel in hsvMat)
                    {
                        channel.Dispose();
                    }
                    // The result is converted back to BGR into dst, which the caller passes as the
                    // same Mat as src.
                    Cv2.CvtColor(hsv, dst, ColorConversionCodes.HSV2BGR);
                    hsv.Dispose();
                }
                bgrsrc.Dispose();
            }
        }

        /// <summary>
        /// Applies only the saturation scale, with the factor (5·s + 255) / 255, half the step per
        /// unit used in AllEffect.
        /// </summary>
        private void Saturation(InputArray src, OutputArray dst)
        {
            using (Mat hsv = new Mat())
            {
                Cv2.CvtColor(src, hsv, ColorConversionCodes.BGR2HSV);
                Mat[] hsvMat = Cv2.Split(hsv);
                ref Mat S = ref hsvMat[1];
                S = S * ((5 * VM.effect_saturation + 255.0) / 255.0);
                Cv2.Merge(hsvMat, hsv);
                Cv2.CvtColor(hsv, dst, ColorConversionCodes.HSV2BGR);
            }
        }

        /// <summary>
        /// Applies only the brightness scale, with the factor (5·b + 255) / 255, the same as in
        /// AllEffect.
        /// </summary>
        private void Brightness (InputArray src, OutputArray dst)
        {
            using (Mat hsv = new Mat())
            {
                Cv2.CvtColor(src, hsv, ColorConversionCodes.BGR2HSV);
                Mat[] hsvMat = Cv2.Split(hsv);
                ref Mat V = ref hsvMat[2];
                V = V * ((5 * VM.effect_brightness + 255.0) / 255.0);
                Cv2.Merge(hsvMat, hsv);
                Cv2.CvtColor(hsv, dst, ColorConversionCodes.HSV2BGR);
            }
        }

        //===============================================================================
        // Screen2
        //===============================================================================
        private void InitScreen2()
        {
            // Same GL setup as screen 1, with a white clear colour and its own resize and mouse
            // handlers.
            Screen2.MakeCurrent();
            GL.ClearColor(Color.White);
            GL.Viewport(0, 0, Screen2.Size.Width, Screen2.Size.Height);

            Screen2.Resize += new EventHandler(Screen2_Resize);
            Screen2.MouseMove += new MouseEventHandler(Screen2_MouseMove);
        }

        void Screen2_Resize(object sender, EventArgs e)
        {
            Screen2.MakeCurrent();
            GL.Viewport(0, 0, Screen2.Size.Width, Screen2.Size.Height);
        }

        void Screen2_MouseMove(object sender, MouseEventArgs e)
        {
            // Same menu and control panel rules as screen 1, measured against Screen2's bottom.
            if (e.Location.Y > 20)
                VM.frmMain.SetMenuVisible(false);
            else
                VM.frmMain.SetMenuVisible(true);

            Screen2ControlPanel.Visible = e.Location.Y >= Screen2.Bottom - 50;
            Screen1ControlPanel.Visible = false;
        }

        public void setScreen2Visible(bool value)
        {
            // Showing or hiding the second screen runs the layout again, so screen 1 gives up or
            // takes back half the width.
            Screen2.Visible = value;
            SetDisplayAdjust();
        }

        //===============================================================================
        // Screen2 - method
        //===============================================================================
        public void SetMovieToScreen2(string filename)
        {
            string ext = Path.GetExtension(filename);
            if (ext == ".mp4" || ext == ".avi")
            {
                // Video
                VideoCapture temp = new VideoCapture(filename);
                int framecount = (int)temp.Get(CaptureProperty.FrameCount);

                Screen2Slider.Minimum = 0;
                Screen2Slider.Maximum = framecount - 1;
                Screen2Slider.Value = 0;

                VM.mode2 = VariableManager.MODE.MOVIE_PLAY;
                if (capture2 != null)
                {
                    VideoCapture tmp = capture2;
                    capture2 = temp;
                    tmp.Dispose();
                }
                else
                {
                    capture2 = temp;
                }
            }
            else
            {
                // Image
                mat2 = Cv2.ImRead(filename, ImreadModes.Color);
                // A still image replaces mat2 and shows with a 0 to 0 slider.
                Screen2Slider.Minimum = 0;
                Screen2Slider.Maximum = 0;
                Screen2Slider.Value = 0;

                VM.mode2 = VariableManager.MODE.IMAGE_PLAY;
            }

            setScreen2Button();
            // Loading a file shows the second screen, sets display_mode to 1 so the worker draws
            // it, and splits the width.
            Screen2.Visible = true;
            VM.display_mode = 1;
            SetDisplayAdjust();
        }

        private void Screen2PlayHaltButton_Click(object sender, EventArgs e)
        {
            // Same play, pause and rewind-at-end rules as Screen1PlayHaltButton_Click, applied to
            // capture2.
            switch (VM.mode2)
            {
                case VariableManager.MODE.MOVIE_PLAY:
                    VM.mode2 = VariableManager.MODE.MOVIE_PAUSE;
                    break;
                case VariableManager.MODE.MOVIE_PAUSE:
                    if (Screen2Slider.Value == Screen2Slider.Maximum)
                    {
                        capture2.Set(CaptureProperty.PosFrames, 0);
                        Screen2Slider.Value = 0;
                    }
                    VM.mode2 = VariableManager.MODE.MOVIE_PLAY;
                    break;
                case VariableManager.MODE.MOVIE_STOP:
                    if (Screen2Slider.Value == Screen2Slider.Maximum)
                    {
                        capture2.Set(CaptureProperty.PosFrames, 0);
                        Screen2Slider.Value = 0;
                    }
                    VM.mode2 = VariableManager.MODE.MOVIE_PLAY;
                    break;
            }

            setScreen2Button();
        }

        private void Screen2Slider_Scroll(object sender, EventArgs e)
        {
            if (VM.mode2 == VariableManager.MODE.MOVIE_PLAY ||
                VM.mode2 == VariableManager.MODE.MOVIE_PAUSE ||
                VM.mode2 == VariableManager.MODE.MOVIE_STOP)
            {
                // The seek reads into mat2 under the lock; while paused, the worker shows that
                // frame.
                lock (capture2)
                {
                    capture2.Set(CaptureProperty.PosFrames, Screen2Slider.Value);
                    capture2.Read(mat2);
                }
            }
        }

        private void Screen2StopButton_Click(object sender, EventArgs e)
        {
            // The mode returns to INITIAL before the movie is disposed, so the comparison loop
            // never reads the disposed capture2's rate.
            VM.mode2 = VariableManager.MODE.INITIAL;
            // A read under way holds capture2's lock; the movie is disposed only after it.
            if (capture2 != null)
            {
                lock (capture2)
                {
                    capture2.Dispose();
                    capture2 = null;
                }
            }

            // Slider and buttons reset for INITIAL, after which the worker clears the panel to
            // black.
            Screen2Slider.Value = 0;
            setScreen2Button();
        }

        //===============================================================================
        // キャプチャを別スレで動かす。
        //===============================================================================
        private void DoWork2(object sender, DoWorkEventArgs e)
        {
            // Same loop as DoWork1, for screen 2, but without the settings pause. The target is 33
            // ms, or the movie's frame interval less 1 while playing, and the pause never drops
            // below 15 ms.
            Stopwatch sw = new Stopwatch();
            while (true)
            {
                //処理時間をストップウォッチで計測し、表示レート以上であれば、待機を入れてFPSを整える。
                sw.Reset();
                sw.Start();

                try
                {
                    // 表示用mat2の更新        
                    createMatView2();

                    // 画面表示と矩形選択の座標計算
                    callDisplay2 cb = new callDisplay2(display2);
                    Invoke(cb);
                }
                catch ( Exception )
                {
                    
                }

                if (worker1.CancellationPending)
                {
                    // 停止命令を受けていたら終了処理
                    e.Cancel = true;
                    return;
                }

                sw.Stop();
                int rate = 33;   // 端的に30fpsを目標とする。

                switch (VM.mode2)
                {
                    // 動画表示では次フレームまでの時間からDelayを調整する。
                    case VariableManager.MODE.MOVIE_PLAY:                        
                        // Frame interval of the movie: 25 fps gives 1000 / 25 − 1 = 39 ms.
                        rate = (int)((1000 / capture2.Fps) - 1);
                        break;
                    default:
                        break;
                }

                int delay = rate - (int)sw.ElapsedMilliseconds;
                // With a 33 ms target and 25 ms of work, the pause is 15 ms rather than 8.
                if (delay < 15)
                {
                    delay = 15;
                }
                Thread.Sleep(delay);
            }
        }

        private void createMatView2()
        {
            //　動画、画像から、mat2ハンドルを取得する。
            switch (VM.mode2)
            {
                // With no movie, or with display_mode 0, bmp2 is cleared, so display2 paints the
                // panel black.
                case VariableManager.MODE.INITIAL:
                    if (bmp2 != null) bmp2 = null;
                    return;
                default:
                    // 何もしない
                    break;
            }

            if (VM.display_mode == 0)
            {
                if (bmp2 != null) bmp2 = null;
                return;
            }

            using (Mat shotMat = new Mat())
            {
                if (VM.mode2 == VariableManager.MODE.MOVIE_STOP ||
                    VM.mode2 == VariableManager.MODE.MOVIE_PAUSE ||
                    VM.mode2 == VariableManager.MODE.IMAGE_PLAY)
                {
                    // Paused, stopped or still image: mat2 is shown as held.
                    mat2.CopyTo(shotMat);
                }
                else
                {
                    // 画面表示
                    if (capture2 == null)
                    {
                        shotMat.CopyTo(mat2);
                    }
                    else
                    {
                        lock (capture2)
                        {
                            capture2.Read(shotMat);
                        }

                        // At the end of the movie, the last frame is kept, the capture rewinds and
                        // the slider resets, so playback loops. Otherwise the new frame is kept,
                        // and the slider advances until its maximum.
                        if (shotMat.Empty())
                        {
                            //動画再生停止時
                            mat2.CopyTo(shotMat);
                            if (VM.mode2 == VariableManager.MODE.MOVIE_PLAY)
                            {
                                capture2.Set(CaptureProperty.PosFrames, 0);
                                SetTb2Value(0);
                            }
                        }
                        else
                        {
                            shotMat.CopyTo(mat2);
                            if (VM.mode2 == VariableManager.MODE.MOVIE_PLAY)
                            {
                                if (GetTb2Value() != Screen2Slider.Maximum)
                                {
                                    IncTb2Value();
                                }
                            }
                        }
                    }
                }

                // No overlays are drawn on screen 2; the frame goes straight to bmp2 with its
                // pixel zoom.
                xf2 = 1f * Screen2.Width / shotMat.Width;
                yf2 = 1f * Screen2.Height / shotMat.Height;

                bmp2 = BitmapConverter.ToBitmap(shotMat);
            }
        }

        //===============================================================================
        // bmp2をGLで表示
        //===============================================================================
        public void display2()
        {
            // With no bitmap, the panel is cleared to black and shown.
            if (bmp2 == null)
            {
                Screen2.MakeCurrent();
                GL.ClearColor(Color.Black);
                GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);

                Screen2.SwapBuffers();

                return;
            }

            // Same drawing as display1, without frame counting or an exception guard.
            Bitmap bmp = bmp2;

            // get the bitmap data
            BitmapData bitmapData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

            // display bitmap
            Screen2.MakeCurrent();
            GL.MatrixMode(MatrixMode.Projection);
            GL.ClearColor(Color.White);
            GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);

            GL.PushMatrix();
            GL.LoadIdentity();
            GL.RasterPos2(-1, 1);
            GL.PixelZoom(1 * xf2, -1 * yf2);
            GL.DrawPixels(bitmapData.Width, bitmapData.Height, OpenTK.Graphics.OpenGL.PixelFormat.Bgra, OpenTK.Graphics.OpenGL.PixelType.UnsignedByte, bitmapData.Scan0);
            GL.PopMatrix();

            GL.MatrixMode(MatrixMode.Modelview);
            GL.Clear(ClearBufferMask.DepthBufferBit);

            // free resources
            bmp.UnlockBits(bitmapData);
            bmp.Dispose();

            Screen2.SwapBuffers();
        }

        private void tmrFps_Tick(object sender, EventArgs e)
        {
            // The timer runs every 1000 ms, so the count since the last tick is frames per second;
            // maxfps keeps the highest value seen.
            fps = framecounter;
            framecounter = 0;
            if (maxfps < fps)
            {
                maxfps = fps;
            }
        }

        //===============================================================================
        // Node-Screen2 - method
        //===============================================================================
        private void Screen2_DragEnter(object sender, DragEventArgs e)
        {
            // Same file-only rule as screen 1.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void Screen2_DragDrop(object sender, DragEventArgs e)
        {
            string[] path_names;
            path_names = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            // The first dropped file goes to screen 2.
            SetMovieToScreen2(path_names[0]);
        }

        //===============================================================================
        // Node-Cross thread compliant SetProgress
        //===============================================================================
        private delegate int dgGetTb1Value();
        /// <summary>
        /// Delegates for the slider helpers below, which the workers use to read and move the
        /// sliders on the UI thread.
        /// </summary>
        private delegate void dgSetTb1Value(int value);
        private delegate void dgIncTb1Value();
        private delegate int dgGetTb2Value();
        private delegate void dgSetTb2Value(int value);
        private delegate void dgIncTb2Value();

        private int GetTb1Value()
        {
            if (InvokeRequired)
            {
                // From a worker, Invoke runs this method on the UI thread and returns the slider
                // value as a boxed int.
                return (int)Invoke(new dgGetTb1Value(GetTb1Value));
            }
            else
            {
                return Screen1Slider.Value;
            }
        }

        private void SetTb1Value(int value)
        {
            if (InvokeRequired)
            {
                Invoke(new dgSetTb1Value(SetTb1Value), new object[] { value });
            }
            else
            {
                Screen1Slider.Value = value;
            }
        }

        private void IncTb1Value()
        {
            if (InvokeRequired)
            {
                Invoke(new dgIncTb1Value(IncTb1Value));
            }
            else
            {
                // TrackBar throws when Value goes past Maximum, so the worker compares GetTb1Value
                // with Maximum before calling this.
                Screen1Slider.Value++;
            }
        }

        private int GetTb2Value()
        {
            if (InvokeRequired)
            {
                // Same marshalling as GetTb1Value, for the second slider.
                return (int)Invoke(new dgGetTb2Value(GetTb2Value));
            }
            else
            {
                return Screen2Slider.Value;
            }
        }

        private void SetTb2Value(int value)
        {
            if (InvokeRequired)
            {
                Invoke(new dgSetTb2Value(SetTb2Value), new object[] { value });
            }
            else
            {
                Screen2Slider.Value = value;
            }
        }

        private void IncTb2Value()
        {
            if (InvokeRequired)
            {
                Invoke(new dgIncTb2Value(IncTb2Value));
            }
            else
            {
                // As with screen 1, the worker checks against Maximum before this increment.
                Screen2Slider.Value++;
            }
        }
    }
}
