/*
 * Checks recording and stills through the image form's RecStartEnd and ScreenShot, reading the
 * results from the save folder, the writer field and the thumbnail pane. RecStartEnd starts a
 * recording when none runs and ends the running one otherwise, so every start is followed by a
 * second call or by something else that ends it. The constructor clears VM.setting so that the
 * read loop runs and feeds the writer frames.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using OpenCvSharp;
using Xunit;

namespace Pelranex.Tests
{
    public class RecordingTests : ProgramTest
    {

        public RecordingTests(ProgramFixture program) : base(program)
        {
            VM.setting = false;
        }

        private int RecStartEnd()
        {
            return program.Ui(() => { VM.frmImage.RecStartEnd(); return 0; });
        }

        [Fact]
        public void RecordingLeavesAMovieOfTheChosenFormatAndSizeInTheSaveFolder()
        {
            VM.movie_format = 1;
            VM.movie_size = 0;
            // The files already present are noted so that Except leaves only the new movie; Single
            // fails if none or more than one appeared.
            string[] before = Directory.GetFiles(VM.save_path, "*.mp4");

            RecStartEnd();
            Assert.Equal(VariableManager.MODE.CAMERA_REC, VM.mode1);
            // The pause gives the read loop time to write frames, so FrameCount comes out above
            // zero.
            Thread.Sleep(1500);
            RecStartEnd();

            Assert.Equal(VariableManager.MODE.CAMERA_VIEW, VM.mode1);
            string movie = Directory.GetFiles(VM.save_path, "*.mp4").Except(before).Single();
            using (VideoCapture capture = new VideoCapture(movie))
            {
                // movie_size 0 gives 640×480 although the camera delivers 1280×960 frames.
                Assert.Equal(new[] { 640, 480 }, new[] { capture.FrameWidth, capture.FrameHeight });
                Assert.True(capture.FrameCount > 0);
            }
            Assert.Contains(Path.GetFileName(movie), program.ThumbnailNames());
        }

        [Fact]
        public void StopWaitsForAFrameBeingWrittenAndAFileOpenedMeanwhileEndsTheRecording()
        {
            VM.movie_format = 0;
            RecStartEnd();
            // The test holds the writer's lock while the stop runs, so the stop must wait for it
            // as it would for a frame being written, and dispose the writer only afterwards.
            program.StopWhileALoopHoldsIt((VideoWriter)ProgramFixture.Field(VM.frmImage, "writer"), () => VM.frmImage.RecStartEnd());

            RecStartEnd();
            // The file name is read while the second recording runs, because opening a picture on
            // screen 1 then sets writer to null and ends that recording.
            string movie = ((VideoWriter)ProgramFixture.Field(VM.frmImage, "writer")).FileName;
            Thread.Sleep(500);
            string picture = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            using (Mat blank = new Mat(8, 8, MatType.CV_8UC3, Scalar.All(0)))
            {
                Cv2.ImWrite(picture, blank);
            }
            program.Ui(() => { VM.frmImage.SetMovieToScreen1(picture); return 0; });
            Assert.Null(ProgramFixture.Field(VM.frmImage, "writer"));
            Assert.Equal(VariableManager.MODE.IMAGE_PLAY, VM.mode1);
            program.Ui(() => ProgramFixture.Call(VM.frmImage, "Screen1StopButton_Click", VM.frmImage, EventArgs.Empty));
            using (VideoCapture capture = new VideoCapture(movie))
            {
                Assert.True(capture.FrameCount > 0);
            }
        }

        [Fact]
        public void AWriterThatDoesNotOpenStartsNoRecording()
        {
            string savePath = VM.save_path;
            // A folder that does not exist keeps the writer from opening. BeginInvoke is used
            // because the message box blocks the window's thread until CloseMessageBox shuts it.
            VM.save_path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            try
            {
                program.Main.BeginInvoke(new Action(() => VM.frmImage.RecStartEnd()));
                Assert.Equal("録画を開始できませんでした。", program.CloseMessageBox());
                Assert.Equal(VariableManager.MODE.CAMERA_VIEW, VM.mode1);
                Assert.Null(ProgramFixture.Field(VM.frmImage, "writer"));
            }
            finally
            {
                VM.save_path = savePath;
            }
        }

        /// <summary>
        /// Each row gives the measured rate, the chosen rate index and the expected recfps: a
        /// measured 27 gives 25, 31 and 40 give 30, and a measured 0 gives 10.
        /// </summary>
        [Theory]
        [InlineData(27, 1, 25)]
        [InlineData(0, 0, 10)]
        [InlineData(40, 2, 30)]
        [InlineData(31, 1, 30)]
        public void TheRecordingRateIsCappedByTheMeasuredDisplayRate(int maxfps, int framerate, int expected)
        {
            VM.movie_format = 0;
            VM.framerate = framerate;
            int recfps = program.Ui(() =>
            {
                // maxfps is set and the recording is started and stopped in one Ui call, so no
                // other work on the window's thread runs in between.
                ProgramFixture.SetField(VM.frmImage, "maxfps", maxfps);
                VM.frmImage.RecStartEnd();
                VM.frmImage.RecStartEnd();
                return (int)ProgramFixture.Field(VM.frmImage, "recfps");
            });
            Assert.Equal(expected, recfps);
        }

        [Fact]
        public void AStillIsSavedAtTheChosenSizeAndANameTakenGetsSuffixOne()
        {
            VM.image_format = 0;
            VM.image_size = 0;
            DateTime now = DateTime.Now;
            // Names for this second and the next are taken first, so whichever second ScreenShot
            // lands in, its name is already used and must gain _1. The test then looks for either
            // suffixed name.
            string[] taken = new[] { now, now.AddSeconds(1) }
                .Select(time => Path.Combine(VM.save_path, time.ToString("yyyyMMddHHmmss") + ".jpg")).ToArray();
            using (Mat blank = new Mat(8, 8, MatType.CV_8UC3, Scalar.All(0)))
            {
                foreach (string name in taken)
                {
                    Cv2.ImWrite(name, blank);
                }
            }

            program.Ui(() => { VM.frmImage.ScreenShot(); return 0; });

            string[] candidates = taken.Select(name => name.Replace(".jpg", "_1.jpg")).ToArray();
            ProgramFixture.WaitFor(() => candidates.Any(name => program.ThumbnailNames().Contains(Path.GetFileName(name))));
            // First(File.Exists) picks whichever suffixed name was written, and image_size 0 saves
            // at 640×480.
            using (Mat still = Cv2.ImRead(candidates.First(File.Exists)))
            {
                Assert.Equal(new OpenCvSharp.Size(640, 480), still.Size());
            }
        }
    }
}
