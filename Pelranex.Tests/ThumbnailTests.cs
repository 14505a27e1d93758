/*
 * Tests for the thumbnail pane, each run against its own empty temp folder set as the shared
 * VariableManager's save_path. xUnit builds a new instance for every test, so the constructor
 * points save_path at a fresh folder and Dispose puts the old path back. Tests write real PNG and
 * AVI files, then drive frmThumbnail on the UI thread through program.Ui, reaching private fields
 * and handlers through ProgramFixture.Field and Call. OpenFiles lists the process's open file
 * descriptors through /proc and libc, so the handle check runs only on Linux.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using OpenCvSharp;
using Xunit;

namespace Pelranex.Tests
{
    /// <summary>
    /// The thumbnail pane over a save folder of the test's own.
    /// </summary>
    public class ThumbnailTests : ProgramTest, IDisposable
    {
        /// <summary>
        /// The save path in use before the test, kept so that Dispose can restore it for other
        /// tests that share the VariableManager.
        /// </summary>
        private readonly string savedPath;
        /// <summary>
        /// A Guid name gives each test instance a folder that no other test or earlier run uses.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public ThumbnailTests(ProgramFixture program) : base(program)
        {
            savedPath = VM.save_path;
            Directory.CreateDirectory(folder);
            VM.save_path = folder;
        }

        public void Dispose()
        {
            VM.save_path = savedPath;
        }

        private string Picture(string name, DateTime written)
        {
            string path = Path.Combine(folder, name);
            // A 30-row, 90-column image filled with BGR (0, 0, 255), which is red.
            using (Mat picture = new Mat(30, 90, MatType.CV_8UC3, new Scalar(0, 0, 255)))
            {
                Cv2.ImWrite(path, picture);
            }
            // The write time is set after the file is written, so the pane's newest-first order
            // comes from this time and not from the order of creation.
            File.SetLastWriteTime(path, written);
            return path;
        }

        [DllImport("libc")]
        private static extern long readlink(string path, byte[] buffer, long size);

        /// <summary>
        /// The files this process holds open.
        /// </summary>
        private static string[] OpenFiles()
        {
            // Each entry in /proc/self/fd is a symbolic link to a file the process holds open.
            return Directory.GetFiles("/proc/self/fd").Select(fd =>
            {
                byte[] target = new byte[4096];
                // readlink does not NUL-terminate and returns the byte count, or -1 on failure; a
                // failed read yields an empty string.
                long length = readlink(fd, target, target.Length);
                return length > 0 ? Encoding.UTF8.GetString(target, 0, (int)length) : "";
            }).ToArray();
        }

        /// <summary>
        /// The PNG is two hours old, the AVI one hour old, and the text file is newest, so the
        /// expected order is new.avi then old.png, with the text file left out.
        /// </summary>
        [Fact]
        public void FileLoadListsPicturesAndMoviesNewestFirstAndSkipsOtherFiles()
        {
            Picture("old.png", DateTime.Now.AddHours(-2));
            string movie = Path.Combine(folder, "new.avi");
            // FourCC 0, 10 frames per second, 64×48, in colour; two frames are written so the file
            // has a frame to read back.
            using (VideoWriter writer = new VideoWriter(movie, 0, 10, new OpenCvSharp.Size(64, 48), true))
            using (Mat frame = new Mat(48, 64, MatType.CV_8UC3, Scalar.All(128)))
            {
                writer.Write(frame);
                writer.Write(frame);
            }
            File.SetLastWriteTime(movie, DateTime.Now.AddHours(-1));
            File.WriteAllText(Path.Combine(folder, "newest.txt"), "");

            // The read loop rests meanwhile, so its collections finalize no capture left open.
            VM.setting = true;
            System.Threading.Thread.Sleep(1200);
            // The open files are listed in the same UI call, right after FileLoad, so any capture
            // it opened must already be released.
            string[] open = program.Ui(() => { VM.frmThumbnail.FileLoad(); return OpenFiles(); });
            VM.setting = false;

            Assert.Equal(new[] { "new.avi", "old.png" }, program.ThumbnailNames());
            // The movie read for its first frame is closed again.
            Assert.DoesNotContain(movie, open);
            ImageList images = program.Ui(() => (ImageList)ProgramFixture.Field(VM.frmThumbnail, "ThumbnailList"));
            // Every thumbnail is drawn at 60×60, whatever the picture's own size.
            Assert.Equal(new System.Drawing.Size(60, 60), images.ImageSize);
        }

        /// <summary>
        /// Renames the first listed file through the list's own label-edit handlers, as if the
        /// user typed the given text, and gives back what the list then shows.
        /// </summary>
        private string Rename(string typed)
        {
            // Both edit handlers run inside one UI call, BeforeLabelEdit first and then
            // AfterLabelEdit on item 0, the newest file.
            return program.Ui(() =>
            {
                VM.frmThumbnail.FileLoad();
                ListView list = (ListView)ProgramFixture.Field(VM.frmThumbnail, "ThumbnailListPanel");
                ProgramFixture.Call(VM.frmThumbnail, "ThumbnailListPanel_BeforeLabelEdit", list, new LabelEditEventArgs(0));
                ProgramFixture.Call(VM.frmThumbnail, "ThumbnailListPanel_AfterLabelEdit", list, new LabelEditEventArgs(0, typed));
                return list.Items[0].Text;
            });
        }

        /// <summary>
        /// Typing "b.jpg" over a.png keeps .png and gives b.jpg.png; typing "c.png" already ends in
        /// the old extension, so no second .png is added.
        /// </summary>
        [Fact]
        public void RenameKeepsTheOldExtensionAfterAnotherTypedOne()
        {
            Picture("a.png", DateTime.Now);
            Assert.Equal("b.jpg.png", Rename("b.jpg"));
            Assert.True(File.Exists(Path.Combine(folder, "b.jpg.png")));

            Rename("c.png");
            Assert.True(File.Exists(Path.Combine(folder, "c.png")));
        }

        [Fact]
        public void RenameEndedWithEnterDropsTheLineBreak()
        {
            Picture("a.png", DateTime.Now);
            // The trailing newline is stripped before the old extension is added, and only the
            // renamed file remains in the folder.
            Assert.Equal("renamed.jpg.png", Rename("renamed.jpg\n"));
            Assert.Equal(new[] { "renamed.jpg.png" }, Directory.GetFiles(folder).Select(Path.GetFileName));
        }

        [Fact]
        public void EditBegunOutsideTheListIsCancelled()
        {
            // Index -1 names no list item, so the handler must set CancelEdit.
            LabelEditEventArgs edit = new LabelEditEventArgs(-1);
            program.Ui(() =>
            {
                VM.frmThumbnail.FileLoad();
                ListView list = (ListView)ProgramFixture.Field(VM.frmThumbnail, "ThumbnailListPanel");
                ProgramFixture.Call(VM.frmThumbnail, "ThumbnailListPanel_BeforeLabelEdit", list, edit);
                return 0;
            });
            Assert.True(edit.CancelEdit);
        }
    }
}
