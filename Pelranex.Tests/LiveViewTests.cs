/*
 * Checks the live camera view: the start state, the reverse and contrast effects on a frame,
 * unplugging and replugging, the contrast table, and the colour handed to OpenCV. The constructor
 * clears reverse and every effect so that each test starts from an unaltered frame. Frames are
 * taken with NextFrame, which builds them on the window's thread.
 */
using System.Drawing;
using System.IO;
using OpenCvSharp;
using Xunit;

namespace Pelranex.Tests
{
    public class LiveViewTests : ProgramTest
    {

        public LiveViewTests(ProgramFixture program) : base(program)
        {
            VM.reverse = 0;
            VM.effect_contrast = VM.effect_saturation = VM.effect_brightness = VM.effect_temperature = 0;
        }

        [Fact]
        public void StartOpensTheUsb3CameraWithThePanesDocked()
        {
            Assert.Equal(VariableManager.MODE.CAMERA_VIEW, VM.mode1);
            Assert.Equal(new[] { 1280, 960 }, new[] { VM.DEFAULT_WIDTH, VM.DEFAULT_HEIGHT });
            string title = program.Ui(() => program.Main.Text);
            Assert.StartsWith("BRAMEMEX Pelranex ver 1.0.0.0  [", title);
            Assert.EndsWith("モード]", title);
            Assert.Equal(WeifenLuo.WinFormsUI.Docking.DockState.DockRight, program.Ui(() => VM.frmSettings.DockState));
            Assert.Equal(WeifenLuo.WinFormsUI.Docking.DockState.DockBottom, program.Ui(() => VM.frmThumbnail.DockState));
            using (Bitmap frame = program.NextFrame())
            {
                Assert.Equal(new System.Drawing.Size(1280, 960), frame.Size);
            }
        }

        [Fact]
        public void ReverseTurnsTheLiveFrameAndContrastMapsItThroughTheTable()
        {
            using (Bitmap plain = program.NextFrame())
            {
                VM.reverse = 1;
                using (Bitmap turned = program.NextFrame())
                {
                    // Reverse turns the frame by 180°: in a 1280×960 frame, pixel (10, 20) moves
                    // to (1269, 939).
                    Assert.Equal(plain.GetPixel(10, 20), turned.GetPixel(1280 - 1 - 10, 960 - 1 - 20));
                }
                VM.reverse = 0;
                VM.effect_contrast = 10;
                // The table is rebuilt after the contrast changes, and each colour channel of the
                // frame is then looked up in that same table.
                VM.CreateContrastLUT();
                using (Bitmap contrasted = program.NextFrame())
                {
                    Color before = plain.GetPixel(300, 200), after = contrasted.GetPixel(300, 200);
                    Assert.Equal(new[] { VM.lut[before.R], VM.lut[before.G], VM.lut[before.B] }, new[] { after.R, after.G, after.B });
                }
            }
        }

        [Fact]
        public void UnplugDropsToInitialAndReplugReopensTheCamera()
        {
            // Clearing setting lets the read loop run, so it notices the camera going away. While
            // the file named by PELRANEX_CAMERA_UNPLUG exists, the camera counts as unplugged;
            // deleting the file lets the loop find the camera again.
            VM.setting = false;
            string unplug = System.Environment.GetEnvironmentVariable("PELRANEX_CAMERA_UNPLUG");
            File.WriteAllText(unplug, "");
            try
            {
                ProgramFixture.WaitFor(() => VM.mode1 == VariableManager.MODE.INITIAL);
            }
            finally
            {
                File.Delete(unplug);
            }
            ProgramFixture.WaitFor(() => VM.mode1 == VariableManager.MODE.CAMERA_VIEW);
        }

        [Fact]
        public void TheContrastTableIsASigmoidAroundTheMiddle()
        {
            VM.effect_contrast = 0;
            VM.CreateContrastLUT();
            // At contrast 0 the table maps 0, 1, 128 and 255 to 0, 25, 127 and 229; at -44 it
            // flattens to 127 at both ends.
            Assert.Equal(new byte[] { 0, 25, 127, 229 }, new[] { VM.lut[0], VM.lut[1], VM.lut[128], VM.lut[255] });
            VM.effect_contrast = -44;
            VM.CreateContrastLUT();
            Assert.Equal(new byte[] { 127, 127 }, new[] { VM.lut[1], VM.lut[255] });
        }

        [Fact]
        public void LineColourIsHandedToOpenCvInBlueGreenRedOrder()
        {
            // ToArgb packs red 10, green 20 and blue 30, and the Scalar must list them as 30, 20,
            // 10.
            VM.line_color = Color.FromArgb(255, 10, 20, 30).ToArgb();
            Assert.Equal(new Scalar(30, 20, 10), VM.frmImage.GetLineColor());
        }
    }
}
