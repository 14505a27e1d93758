using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using Xunit;

namespace Pelranex.Tests
{
    public class CommandTests : ProgramTest
    {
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
            string current = Environment.CurrentDirectory;
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            try
            {
                using (FrmSpSetting dialog = program.Ui(() => new FrmSpSetting()))
                {
                    Assert.Equal(N2, CommandList(dialog, 2));
                }
            }
            finally
            {
                Environment.CurrentDirectory = current;
            }
        }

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
            FieldInfo manager = typeof(Properties.Resources).GetField("resourceMan", BindingFlags.Static | BindingFlags.NonPublic);
            manager.SetValue(null, new CommandText());
            try
            {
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
    }
}
