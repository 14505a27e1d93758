/*
 * Tests that check start-up work of the shared VariableManager against the stored
 * Properties.Settings, and DeviceFilter's camera lookup. The settings tests write or clear stored
 * values, call ReadFile, and compare what it loads, so they depend on the one singleton and
 * settings store the program uses. The camera test makes the camera look unplugged while a file
 * named by the PELRANEX_CAMERA_UNPLUG environment variable exists.
 */
using System;
using System.IO;
using Xunit;

// The program's parts share one VariableManager and one settings store, as in the program itself.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pelranex.Tests
{
    [Collection("Program")]
    public class StartTests
    {
        [Fact]
        public void SavedSettingsAreReadBackAtTheNextStart()
        {
            // ReadFile first loads whatever is stored, so the values saved below are written over
            // a fully loaded state.
            VariableManager vm = VariableManager.getInstance();
            vm.ReadFile();
            vm.effect_contrast = 7;
            vm.image_format = 1;
            vm.movie_size = 2;
            vm.line_color = unchecked((int)0xFF102030);
            vm.frmsettings_show = 2;
            vm.frmmain_width = 1024;
            vm.camera_mode = 3;
            vm.Save();
            // Reload drops the in-memory settings and reads the persisted store again, so the
            // later ReadFile sees only what Save actually wrote.
            Properties.Settings.Default.Reload();

            // Each field is zeroed so that only ReadFile can bring the expected values back.
            vm.effect_contrast = 0;
            vm.image_format = vm.movie_size = vm.line_color = vm.frmsettings_show = vm.frmmain_width = vm.camera_mode = 0;
            vm.ReadFile();

            // At contrast 7, entry 1 of the table works out as 5.1 × 127 / 255 ≈ 2.54, and 255 /
            // (1 + e^2.54) ≈ 18.6, which truncates to 18.
            Assert.Equal(new[] { 7, 1, 2, unchecked((int)0xFF102030), 2, 1024, 3 },
                new[] { vm.effect_contrast, vm.image_format, vm.movie_size, vm.line_color, vm.frmsettings_show, vm.frmmain_width, vm.camera_mode });
            // ReadFile rebuilds the contrast table from the value read.
            Assert.Equal((byte)(255 / (1 + Math.Exp(-(4.4 + 0.7) * (1 - 128) / 255.0))), vm.lut[1]);
        }

        [Fact]
        public void AnEmptySaveFolderFallsBackToVideosPelranex()
        {
            string expected = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyVideos), "Pelranex");
            if (Directory.Exists(expected))
            {
                // The folder is removed first, so the final check proves that ReadFile creates it.
                Directory.Delete(expected, true);
            }
            // An empty save_path is the case that makes ReadFile fall back to the default folder.
            Properties.Settings.Default.save_path = "";
            VariableManager vm = VariableManager.getInstance();

            vm.ReadFile();

            Assert.Equal(expected, vm.save_path);
            Assert.Equal(expected, vm.move_path);
            Assert.True(Directory.Exists(expected));
            // Reloading from the store shows that the fallback path was saved, not only set in
            // memory.
            Properties.Settings.Default.Reload();
            Assert.Equal(expected, Properties.Settings.Default.save_path);
        }

        [Fact]
        public void NoCameraGivesMinusOne()
        {
            string unplug = Environment.GetEnvironmentVariable("PELRANEX_CAMERA_UNPLUG");
            // File.WriteAllText throws if the variable is unset, so the test environment must name
            // a writable path.
            File.WriteAllText(unplug, "");
            try
            {
                Assert.Equal(-1, DeviceFilter.GetDeviceNumber());
            }
            finally
            {
                // The file is deleted in finally so the camera is present again for the next
                // assertion and for later tests.
                File.Delete(unplug);
            }
            // The stand-in's card name is one of the supported models, at index 0.
            Assert.Equal(0, DeviceFilter.GetDeviceNumber());
        }
    }
}
