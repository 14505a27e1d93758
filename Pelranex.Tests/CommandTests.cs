/*
 * Checks the packet lists that the settings pane and the special settings dialog build for a mode,
 * and how both handle their serial port, by reaching private members through reflection on the
 * window's thread. CommandList runs MakeCommandList and reads commandList back as an array in key
 * order, so a whole list can be compared with one expected array. The port tests use a file that
 * cannot be opened as a port, or /dev/ttyS0, where nothing replies.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Resources;
using Xunit;

namespace Pelranex.Tests
{
    public class CommandTests : ProgramTest
    {
        /// <summary>
        /// Every expected list in these tests starts with Lead and ends with CommSw and then
        /// CommEnd, so the three arrays are shared.
        /// </summary>
        private static readonly byte[] Lead = { 0x09, 0x01, 0x06, 0x01, 0x01, 0x00, 0x00, 0x01, 0x13 };
        private static readonly byte[] CommSw = { 0x09, 0x01, 0x06, 0x00, 0x57, 0x52, 0x45, 0x4E, 0x4C };
        private static readonly byte[] CommEnd = { 0x05, 0x01, 0x02, 0x05, 0x0D };

        /// <summary>
        /// The packets of the shipped set n2 (mode 1): each entry with its category and checksum.
        /// </summary>
        private static readonly byte[][] N2 =
        {
            Lead,
            new byte[] { 0x09, 0x01, 0x06, 0x02, 0x01, 0x01, 0x00, 24, 0x2C },
            new byte[] { 0x09, 0x01, 0x06, 0x02, 0x01, 0x01, 0x01, 48, 0x45 },
            new byte[] { 0x09, 0x01, 0x06, 0x02, 0x02, 0x01, 0xA0, 32, 0xD5 },
            CommSw,
            CommEnd,
        };


        public CommandTests(ProgramFixture program) : base(program) { }

        /// <summary>
        /// Keys 0 to Count−1 are read in order, so a list with a gap in its keys makes the test
        /// throw KeyNotFoundException instead of failing the comparison.
        /// </summary>
        private byte[][] CommandList(object form, int no)
        {
            return program.Ui(() =>
            {
                ProgramFixture.Call(form, "MakeCommandList", no);
                Dictionary<int, byte[]> list = (Dictionary<int, byte[]>)ProgramFixture.Field(form, "commandList");
                return Enumerable.Range(0, list.Count).Select(key => list[key]).ToArray();
            });
        }

        [Fact]
        public void AModeIsSentAsItsShippedSetBetweenTheLeadingAndClosingPackets()
        {
            Assert.Equal(N2, CommandList(program.VM.frmSettings, 1));
        }

        [Fact]
        public void TheSpecialSettingsDialogReadsTheSameSetFromTheWorkingFolder()
        {
            // The dialog reads its set from the working folder, so the folder is moved to the test
            // binaries' folder and put back in finally for the other tests in the process.
            string current = Environment.CurrentDirectory;
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            try
            {
                using (FrmSpSetting dialog = program.Ui(() => new FrmSpSetting()))
                {
                    // The dialog is asked for mode 2 and the pane for mode 1, and both must give
                    // the same N2 packets.
                    Assert.Equal(N2, CommandList(dialog, 2));
                }
            }
            finally
            {
                Environment.CurrentDirectory = current;
            }
        }

        /// <summary>
        /// Answers only "n1", with a text that holds two kept entries, a line with no equals sign,
        /// a line with two, and a second category; any other name gives null.
        /// </summary>
        private class CommandText : ResourceManager
        {
            public override string GetString(string name, CultureInfo culture)
            {
                return name == "n1"
                    ? "[CAT 100]\r\n00CE=55\r\nno entry\r\n0002=1=2\r\n00CF=7\r\n[CAT 101]\r\n0001=9\r\n"
                    : null;
            }
        }

        [Fact]
        public void Cat100Entry00CEIsSentAsZeroAndCategoriesAbove100AndLinesWithoutOneEqualsAreNot()
        {
            // resourceMan caches the manager of the generated Resources class, so setting it makes
            // resource lookups go to CommandText; putting null back in finally lets the next
            // lookup create the shipped manager again.
            FieldInfo manager = typeof(Properties.Resources).GetField("resourceMan", BindingFlags.Static | BindingFlags.NonPublic);
            manager.SetValue(null, new CommandText());
            try
            {
                // Mode 0 reads set n1: 00CE goes out as 0 although the text gives 55, 00CF keeps
                // 7, and the other lines and the [CAT 101] section give no packet.
                Assert.Equal(new[]
                {
                    Lead,
                    new byte[] { 0x09, 0x01, 0x06, 0x02, 100, 0x00, 0xCE, 0, 0x44 },
                    new byte[] { 0x09, 0x01, 0x06, 0x02, 100, 0x00, 0xCF, 7, 0x4C },
                    CommSw,
                    CommEnd,
                }, CommandList(program.VM.frmSettings, 0));
            }
            finally
            {
                manager.SetValue(null, null);
            }
        }
    

        /// <summary>
        /// The main window's settings pane and a special settings dialog: both write modes over
        /// the serial port.
        /// </summary>
        private object[] Writers()
        {
            return new object[] { program.VM.frmSettings, program.Ui(() => new FrmSpSetting()) };
        }

        [Fact]
        public void APortThatCannotBeOpenedIsSkipped()
        {
            // Listed as a serial port, but a plain file: opening it as a port fails.
            string unusable = "/dev/ttyUSB90";
            // Creating the file makes GetPortNames list it, and deleting it in finally takes it
            // off the list again.
            File.WriteAllText(unusable, "");
            try
            {
                foreach (object writer in Writers())
                {
                    ProgramFixture.SetField(writer, "portIndex", Array.IndexOf(SerialPort.GetPortNames(), unusable));
                    Assert.Equal(-1, program.Ui(() => ProgramFixture.Call(writer, "OpenPort")));
                }
            }
            finally
            {
                File.Delete(unusable);
            }
        }

        /// <summary>
        /// Opens the writer's port on this machine's serial port, where no reply ever comes.
        /// </summary>
        private static SerialPort OpenPort(object writer)
        {
            SerialPort port = (SerialPort)ProgramFixture.Field(writer, "port");
            port.PortName = "/dev/ttyS0";
            port.Open();
            return port;
        }

        [Fact]
        public void AnEventWithNoBytesToReadIsNoReply()
        {
            foreach (object writer in Writers())
            {
                SerialPort port = OpenPort(writer);
                // The event comes with nothing waiting on the port, so commandIndex must keep its
                // value; the boxed ints are compared by value.
                object sent = ProgramFixture.Field(writer, "commandIndex");
                try
                {
                    program.Ui(() => ProgramFixture.Call(writer, "port_DataReceived", port, null));
                    Assert.Equal(sent, ProgramFixture.Field(writer, "commandIndex"));
                }
                finally
                {
                    port.Close();
                }
            }
        }

        [Fact]
        public void ATimeoutAfterTheFirstReplyClosesThePort()
        {
            foreach (object writer in Writers())
            {
                SerialPort port = OpenPort(writer);
                ProgramFixture.SetField(writer, "commandIndex", 1);
                try
                {
                    // A commandIndex of 1 puts the writer past its first reply. The tick is posted
                    // with BeginInvoke because the settings pane then blocks in a message box, and
                    // this thread must close that box before EndInvoke returns.
                    IAsyncResult tick = program.Main.BeginInvoke(new Action(() => ProgramFixture.Call(writer, "tmrCmdTimeout_Tick", writer, EventArgs.Empty)));
                    if (writer is FormSettings)
                    {
                        Assert.StartsWith("Pelranexからの応答がありませんでした。", program.CloseMessageBox());
                    }
                    program.Main.EndInvoke(tick);
                    Assert.False(port.IsOpen);
                }
                finally
                {
                    port.Close();
                }
            }
        }
    }
}
