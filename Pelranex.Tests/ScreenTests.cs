/*
 * Checks playback of files on screens 1 and 2, the one- or two-screen display, and the measuring
 * maths. Movie and Picture use OpenCV to write small files to the temp folder for the tests to
 * open, and Click calls a button handler on the window's thread as a click would. The constructor
 * clears VM.setting so that the playback loops run on their own.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using OpenCvSharp;
using Xunit;

namespace Pelranex.Tests
{
    /// <summary>
    /// Playback on screens 1 and 2, one or two screens, and measuring.
    /// </summary>
    public class ScreenTests : ProgramTest
    {

        public ScreenTests(ProgramFixture program) : base(program)
        {
            VM.setting = false;
        }

        private static string Movie(int frames)
        {
            // Every channel of frame i is i×10, so frame 0 is black and frame 9 is grey 90; the
            // 64×48 size given to the writer matches the Mat of 48 rows by 64 columns.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".avi");
            using (VideoWriter writer = new VideoWriter(path, 0, 30, new OpenCvSharp.Size(64, 48), true))
            {
                for (int i = 0; i < frames; i++)
                {
                    using (Mat frame = new Mat(48, 64, MatType.CV_8UC3, Scalar.All(i * 10)))
                    {
                        writer.Write(frame);
                    }
                }
            }
            return path;
        }

        private static string Picture()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            // Scalar(255, 0, 0) is blue in OpenCV's blue-green-red order, which is why the shown
            // frame reads back as Color (0, 0, 255).
            using (Mat picture = new Mat(120, 160, MatType.CV_8UC3, new Scalar(255, 0, 0)))
            {
                Cv2.ImWrite(path, picture);
            }
            return path;
        }

        private void Click(object form, string handler)
        {
            program.Ui(() => ProgramFixture.Call(form, handler, form, EventArgs.Empty));
        }

        [Fact]
        public void Screen1PlaysAMovieToItsEndThenLoopsAndStopReturnsToTheCamera()
        {
            string movie = Movie(10);
            program.Ui(() => { VM.frmImage.SetMovieToScreen1(movie); return 0; });
            Assert.Equal(VariableManager.MODE.MOVIE_PLAY, VM.mode1);
            TrackBar slider = program.Ui(() => (TrackBar)ProgramFixture.Field(VM.frmImage, "Screen1Slider"));
            // The slider reaching 9 shows the last of the ten frames was shown; its then dropping
            // below 9 shows playback looped to the start instead of stopping.
            ProgramFixture.WaitFor(() => program.Ui(() => slider.Value) == 9);
            ProgramFixture.WaitFor(() => program.Ui(() => slider.Value) < 9);

            Click(VM.frmImage, "Screen1PlayHaltButton_Click");
            Assert.Equal(VariableManager.MODE.MOVIE_PAUSE, VM.mode1);
            Click(VM.frmImage, "Screen1StopButton_Click");
            Assert.Equal(VariableManager.MODE.CAMERA_VIEW, VM.mode1);
        }

        [Fact]
        public void Screen1DisposesAMovieItLeavesOnlyAfterAReadAndItsLoopLivesOn()
        {
            program.Ui(() => { VM.frmImage.SetMovieToScreen1(Movie(10)); return 0; });
            // The first capture is kept so the test can check that it is disposed once a second
            // movie replaces it.
            VideoCapture first = (VideoCapture)ProgramFixture.Field(VM.frmImage, "capture1movie");
            program.Ui(() => { VM.frmImage.SetMovieToScreen1(Movie(10)); return 0; });
            Assert.True(first.IsDisposed);

            // The test holds the capture's lock as the read loop does mid-read, so the stop must
            // wait and dispose the capture afterwards. Half a second later, worker1 must still be
            // busy, which shows the loop lives on for the camera.
            program.StopWhileALoopHoldsIt((VideoCapture)ProgramFixture.Field(VM.frmImage, "capture1movie"), () => Click(VM.frmImage, "Screen1StopButton_Click"));
            Assert.Equal(VariableManager.MODE.CAMERA_VIEW, VM.mode1);
            System.Threading.Thread.Sleep(500);
            Assert.True(((System.ComponentModel.BackgroundWorker)ProgramFixture.Field(VM.frmImage, "worker1")).IsBusy);
        }

        [Fact]
        public void Screen1ShowsAPictureStill()
        {
            program.Ui(() => { VM.frmImage.SetMovieToScreen1(Picture()); return 0; });
            Assert.Equal(VariableManager.MODE.IMAGE_PLAY, VM.mode1);
            using (Bitmap frame = program.NextFrame())
            {
                Assert.Equal(new System.Drawing.Size(160, 120), frame.Size);
                // Pixel (80, 60) is the centre of the 160×120 picture.
                Assert.Equal(Color.FromArgb(0, 0, 255), frame.GetPixel(80, 60));
            }
            Click(VM.frmImage, "Screen1StopButton_Click");
            Assert.Equal(VariableManager.MODE.CAMERA_VIEW, VM.mode1);
        }

        [Fact]
        public void Screen2ComparesBesideScreen1AndStopClearsIt()
        {
            program.Ui(() => { VM.frmImage.SetMovieToScreen2(Movie(5)); return 0; });
            Assert.Equal(VariableManager.MODE.MOVIE_PLAY, VM.mode2);
            // Loading screen 2 switches display_mode to 1 and shows the Screen2 control beside
            // screen 1.
            Assert.Equal(1, VM.display_mode);
            Control screen2 = program.Ui(() => (Control)ProgramFixture.Field(VM.frmImage, "Screen2"));
            Assert.True(program.Ui(() => screen2.Visible));
            // bmp2 is polled from the test thread until the playback loop has made a frame for
            // screen 2.
            ProgramFixture.WaitFor(() => ProgramFixture.Field(VM.frmImage, "bmp2") != null);

            program.StopWhileALoopHoldsIt((VideoCapture)ProgramFixture.Field(VM.frmImage, "capture2"), () => Click(VM.frmImage, "Screen2StopButton_Click"));
            Assert.Equal(VariableManager.MODE.INITIAL, VM.mode2);
            // The comparison loop lives on after the stop.
            System.Threading.Thread.Sleep(500);
            Assert.True(((System.ComponentModel.BackgroundWorker)ProgramFixture.Field(VM.frmImage, "worker2")).IsBusy);
            // After the stop, the loop clears bmp2, so screen 2 no longer holds its last frame.
            ProgramFixture.WaitFor(() => ProgramFixture.Field(VM.frmImage, "bmp2") == null);
        }

        [Fact]
        public void OneOrTwoScreensFollowTheSettingsRadioButtons()
        {
            Control screen2 = program.Ui(() => (Control)ProgramFixture.Field(VM.frmImage, "Screen2"));
            // ChangeDisplay(false) gives display_mode 1 with Screen2 shown, and
            // ChangeDisplay(true) gives 0 with it hidden.
            program.Ui(() => { VM.frmSettings.ChangeDisplay(false); return 0; });
            Assert.Equal(1, VM.display_mode);
            Assert.True(program.Ui(() => screen2.Visible));
            program.Ui(() => { VM.frmSettings.ChangeDisplay(true); return 0; });
            Assert.Equal(0, VM.display_mode);
            Assert.False(program.Ui(() => screen2.Visible));
        }

        [Fact]
        public void MeasuringGivesMicrometresByZoomAndDegreesFromThreeClicks()
        {
            VM.measure_mode = 0;
            VM.zoom = 1;
            VM.dist_mpd1 = 2.0;
            ProgramFixture.SetField(VM.frmImage, "mouse_s", new OpenCvSharp.Point(100, 100));
            ProgramFixture.SetField(VM.frmImage, "mouse_e", new OpenCvSharp.Point(400, 500));
            using (Mat frame = new Mat(VM.DEFAULT_HEIGHT, VM.DEFAULT_WIDTH, MatType.CV_8UC3))
            {
                // The points are 300 by 400 pixels apart, a length of 500, and the result expected
                // at zoom 1 with dist_mpd1 2.0 is 1000.
                Assert.Equal(1000L, (long)ProgramFixture.Call(VM.frmImage, "CalcDistanse", frame));
            }

            ProgramFixture.SetField(VM.frmImage, "mouse_s", new OpenCvSharp.Point(0, 0));
            ProgramFixture.SetField(VM.frmImage, "mouse_m", new OpenCvSharp.Point(10, 0));
            ProgramFixture.SetField(VM.frmImage, "mouse_e", new OpenCvSharp.Point(10, 10));
            // The angle is taken at mouse_m: legs from (10, 0) to (0, 0) and to (10, 10) meet at
            // 90°. With mouse_m moved onto the start point, one leg has no length and the result
            // is 0.
            Assert.Equal(90.0, VM.frmImage.CalcAngle());
            ProgramFixture.SetField(VM.frmImage, "mouse_m", new OpenCvSharp.Point(0, 0));
            Assert.Equal(0.0, VM.frmImage.CalcAngle());
            VM.zoom = -1;
        }
    }
}
