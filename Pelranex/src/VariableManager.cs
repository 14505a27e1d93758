/*
 * Holds application-wide state in one instance created on first use: user settings, references to
 * the main forms, current modes, and tables mapping integer indexes to labels, file extensions,
 * codecs, sizes and frame rates. ReadFile copies the stored settings into the fields, rebuilds the
 * contrast lookup table from effect_contrast and makes sure a save folder exists. Save writes most
 * fields back and persists them. The constructor fills the tables and loads a cursor from an
 * embedded resource. Other classes read and write the public fields directly, as FrmSpSetting does
 * with camera_mode.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using OpenCvSharp;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Pelranex
{
    internal class VariableManager
    {
        /// <summary>
        /// Set by the first getInstance call and returned by every later one.
        /// </summary>
        private static VariableManager singleton;

        // ユーザ設定
        public int DEFAULT_WIDTH = 800;
        public int DEFAULT_HEIGHT = 600;
        public int DEFAULT_WIDTH_USB2 = 800;
        public int DEFAULT_HEIGHT_USB2 = 600;
        public int DEFAULT_FRAME = 15;
        public int DEFAULT_WIDTH_USB3 = 1280;
        public int DEFAULT_HEIGHT_USB3 = 960;

        /// <summary>
        /// Not assigned here; FrmSpSetting calls frmMain.SetWindowTitle after a write, so this must
        /// be set by then.
        /// </summary>
        public FormMain frmMain;
        public FormImage frmImage;
        public FormSettings frmSettings;
        public FormThumbnail frmThumbnail;

        public int display_mode;
        public MODE mode1 = MODE.INITIAL;
        public MODE mode2 = MODE.INITIAL;
        public int measure_mode;

        public int zoom = -1;
        public int zoom_position;
        public bool setting = false;
        public int scale;

        public int effect_contrast;
        public int effect_saturation;
        public int effect_brightness;
        public int effect_temperature;
        public int image_format, image_size;
        public int movie_format, movie_size, framerate;
        public int reverse;
        public int line_color;
        public string save_path = "", move_path = "";

        public int frmsettings_show;
        public int frmthumbnail_show;
        public int frmmain_width;
        public int frmmain_height;
        public int frmmain_maximize;
        /// <summary>
        /// Persisted by Save; FrmSpSetting writes 0 or 1 here after a completed device write.
        /// </summary>
        public int camera_mode;

        public double dist_mpd0, dist_mpd1, dist_mpd2;
        public double scale_unit0, scale_unit1, scale_unit2;
        /// <summary>
        /// These initial values of 1 hold only until ReadFile replaces them with the stored values.
        /// </summary>
        public int scale_cnt0 = 1, scale_cnt1 = 1, scale_cnt2 = 1;

        /// <summary>
        /// 256 entries, one per byte value; CreateContrastLUT fills them.
        /// </summary>
        public byte[] lut = new byte[256];
        public Cursor cursor;

        /// <summary>
        /// Entries sharing a key describe the same choice: key 1 is PNG with extension png, and
        /// IMAGE_SIZE key 2 labels the 1280×720 held in IMAGE_SIZE_VALUE key 2. The movie and
        /// frame-rate tables pair up the same way.
        /// </summary>
        public Dictionary<int, string> IMAGE_FORMAT = new Dictionary<int, string>();
        public Dictionary<int, string> IMAGE_EXT = new Dictionary<int, string>();
        public Dictionary<int, string> IMAGE_SIZE = new Dictionary<int, string>();
        public Dictionary<int, Size> IMAGE_SIZE_VALUE = new Dictionary<int, Size>();

        public Dictionary<int, string> MOVIE_FORMAT = new Dictionary<int, string>();
        /// <summary>
        /// Four-character codes; "DIB " keeps its trailing space to make four.
        /// </summary>
        public Dictionary<int, string> MOVIE_CODEC = new Dictionary<int, string>();
        public Dictionary<int, string> MOVIE_EXT = new Dictionary<int, string>();
        public Dictionary<int, string> MOVIE_SIZE = new Dictionary<int, string>();
        public Dictionary<int, Size> MOVIE_SIZE_VALUE = new Dictionary<int, Size>();

        public Dictionary<int, string> FRAMERATE = new Dictionary<int, string>();
        public Dictionary<int, int> FRAMERATE_VALUE = new Dictionary<int, int>();
        
        public Dictionary<int, string> CAMERA_MODE = new Dictionary<int, string>();
        public Dictionary<int, string> CAMERA_MODE_DISP = new Dictionary<int, string>();

        public Dictionary<int, string> ZOOM = new Dictionary<int, string>();
        /// <summary>
        /// Values for mode1 and mode2, both INITIAL until set elsewhere.
        /// </summary>
        public enum MODE
        {
            INITIAL,
            CAMERA_VIEW,
            CAMERA_REC,
            MOVIE_PLAY,
            MOVIE_PAUSE,
            MOVIE_STOP,
            IMAGE_PLAY,
        }

        /// <summary>
        /// Private, so getInstance is the only way to create an instance. The cursor stream is
        /// looked up as &lt;assembly name&gt;.BigArrow.cur, so the resource must be embedded under
        /// that name.
        /// </summary>
        private VariableManager()
        {
            IMAGE_FORMAT.Add(0, "JPEG");
            IMAGE_FORMAT.Add(1, "PNG");
            IMAGE_EXT.Add(0, "jpg");
            IMAGE_EXT.Add(1, "png");

            IMAGE_SIZE.Add(0, "640×480px");
            IMAGE_SIZE.Add(1, "720×480px");
            IMAGE_SIZE.Add(2, "1280×720px");
            IMAGE_SIZE.Add(3, "1280×960px");

            IMAGE_SIZE_VALUE.Add(0, new Size(640, 480));
            IMAGE_SIZE_VALUE.Add(1, new Size(720, 480));
            IMAGE_SIZE_VALUE.Add(2, new Size(1280, 720));
            IMAGE_SIZE_VALUE.Add(3, new Size(1280, 960));

            ZOOM.Add(0, "130x");
            ZOOM.Add(1, "1mm");
            ZOOM.Add(2, "510x");

            MOVIE_FORMAT.Add(0, "AVI");
            MOVIE_FORMAT.Add(1, "MPEG4");
            MOVIE_CODEC.Add(0, "DIB ");
            MOVIE_CODEC.Add(1, "MP4V");
            MOVIE_EXT.Add(0, "avi");
            MOVIE_EXT.Add(1, "mp4");

            MOVIE_SIZE.Add(0, "640×480px");
            MOVIE_SIZE.Add(1, "720×480px");
            MOVIE_SIZE.Add(2, "1280×720px");
            MOVIE_SIZE.Add(3, "1280×960px");

            MOVIE_SIZE_VALUE.Add(0, new Size(640, 480));
            MOVIE_SIZE_VALUE.Add(1, new Size(720, 480));
            MOVIE_SIZE_VALUE.Add(2, new Size(1280, 720));
            MOVIE_SIZE_VALUE.Add(3, new Size(1280, 960));

            FRAMERATE.Add(0, "15fps");
            FRAMERATE.Add(1, "30fps");
            FRAMERATE.Add(2, "60fps");

            FRAMERATE_VALUE.Add(0, 15);
            FRAMERATE_VALUE.Add(1, 30);
            FRAMERATE_VALUE.Add(2, 60);

            CAMERA_MODE.Add(0, "指血流①");
            CAMERA_MODE.Add(1, "指血流②");
            CAMERA_MODE.Add(2, "肌血流");
            CAMERA_MODE.Add(3, "頭皮血流");
            CAMERA_MODE.Add(4, "自然色");
            
            CAMERA_MODE_DISP.Add(0, "指先血流モード①");
            CAMERA_MODE_DISP.Add(1, "指先血流モード②");
            CAMERA_MODE_DISP.Add(2, "肌血流モード");
            CAMERA_MODE_DISP.Add(3, "頭皮血流モード");
            CAMERA_MODE_DISP.Add(4, "表皮・自然色モード");

            Assembly myAssembly = Assembly.GetExecutingAssembly();
            this.cursor = new System.Windows.Forms.Cursor(myAssembly.GetManifestResourceStream(myAssembly.GetName().Name + ".BigArrow.cur"));
        }

        public static VariableManager getInstance()
        {
            if (singleton == null)
            {
                singleton = new VariableManager();
            }
            return singleton;
        }

        /// <summary>
        /// Copies the stored settings into the fields. effect_contrast has to be loaded before
        /// CreateContrastLUT, which reads it.
        /// </summary>
        public void ReadFile()
        {
            this.effect_contrast = global::Pelranex.Properties.Settings.Default.effect_contrast;
            this.effect_saturation = global::Pelranex.Properties.Settings.Default.effect_saturation;
            this.effect_brightness = global::Pelranex.Properties.Settings.Default.effect_brightness;
            this.effect_temperature = global::Pelranex.Properties.Settings.Default.effect_temperature;
            this.image_format = global::Pelranex.Properties.Settings.Default.image_format;
            this.image_size = global::Pelranex.Properties.Settings.Default.image_size;
            this.movie_format = global::Pelranex.Properties.Settings.Default.movie_format;
            this.movie_size = global::Pelranex.Properties.Settings.Default.movie_size;
            this.framerate = global::Pelranex.Properties.Settings.Default.framerate;
            this.reverse = global::Pelranex.Properties.Settings.Default.reverse;
            this.line_color = global::Pelranex.Properties.Settings.Default.line_color;
            this.save_path = global::Pelranex.Properties.Settings.Default.save_path;
            this.move_path = global::Pelranex.Properties.Settings.Default.move_path;
            this.frmsettings_show = global::Pelranex.Properties.Settings.Default.frmsettings_show;
            this.frmthumbnail_show = global::Pelranex.Properties.Settings.Default.frmthumbnail_show;
            this.frmmain_width = global::Pelranex.Properties.Settings.Default.frmmain_width;
            this.frmmain_height = global::Pelranex.Properties.Settings.Default.frmmain_height;
            this.frmmain_maximize = global::Pelranex.Properties.Settings.Default.frmmain_maximize;
            this.camera_mode = global::Pelranex.Properties.Settings.Default.camera_mode;
            this.zoom_position = global::Pelranex.Properties.Settings.Default.zoom_position;
            this.dist_mpd0 = global::Pelranex.Properties.Settings.Default.dist_mpd0;
            this.dist_mpd1 = global::Pelranex.Properties.Settings.Default.dist_mpd1;
            this.dist_mpd2 = global::Pelranex.Properties.Settings.Default.dist_mpd2;
            this.scale_unit0 = global::Pelranex.Properties.Settings.Default.scale_unit0;
            this.scale_unit1 = global::Pelranex.Properties.Settings.Default.scale_unit1;
            this.scale_unit2 = global::Pelranex.Properties.Settings.Default.scale_unit2;
            this.scale_cnt0 = global::Pelranex.Properties.Settings.Default.scale_cnt0;
            this.scale_cnt1 = global::Pelranex.Properties.Settings.Default.scale_cnt1;
            this.scale_cnt2 = global::Pelranex.Properties.Settings.Default.scale_cnt2;

            CreateContrastLUT();
            
            // If the stored folder is missing, both paths fall back to Pelranex under My Videos.
            // The shortcut is made only when that folder had to be created. The fallback is saved
            // at once so the next start finds it.
            if (!Directory.Exists(this.save_path))
            {
                //保存先がない時は作成
                this.save_path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyVideos), "Pelranex");
                // Both paths point at the fallback, even when only save_path was missing.
                this.move_path = save_path;
                if (!Directory.Exists(this.save_path))
                {
                    Directory.CreateDirectory(save_path);
                    //フォルダを作ったので、Pelranexファイルのショートカットを作る
                    CreateShortCut();
                }
                // Only the two paths are changed here; Settings.Default.Save then persists all
                // current settings values.
                Properties.Settings.Default.save_path = save_path;
                Properties.Settings.Default.move_path = move_path;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Replaces any desktop shortcut of that name with one that targets save_path, driving the
        /// shell object through late-bound COM calls.
        /// </summary>
        public void CreateShortCut()
        {
            // The Windows Script Host shell object exists only on Windows; elsewhere COM activation
            // aborts the runtime, so no shortcut is made.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;
            string shortcutPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\BRAMEMEX Pelranexファイル.lnk";
            string targetPath = this.save_path;
            if (File.Exists(shortcutPath))
            {
                File.Delete(shortcutPath);
            }
            // The CLSID resolves the shell automation type, and Activator creates the COM object
            // from it.
            Type t = Type.GetTypeFromCLSID(new Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8"));
            object shellObject = Activator.CreateInstance(t);
            // CreateShortcut returns the link object; setting TargetPath and then calling Save
            // writes the .lnk file to shortcutPath.
            object lnkObject = t.InvokeMember("CreateShortcut", BindingFlags.InvokeMethod, null, shellObject, new object[] { shortcutPath });
            t.InvokeMember("TargetPath", BindingFlags.SetProperty, null, lnkObject, new object[] { targetPath });
            t.InvokeMember("Save", BindingFlags.InvokeMethod, null, lnkObject, null);
            // Releases both COM objects at once rather than leaving them to garbage collection.
            Marshal.FinalReleaseComObject(lnkObject);
            Marshal.FinalReleaseComObject(shellObject);
        }

        /// <summary>
        /// Fills lut with a logistic curve centered on 128, with steepness 4.4 + 0.1 ×
        /// effect_contrast, truncated to bytes. With contrast 0, entry 128 is 255 / 2 = 127.5,
        /// truncated to 127; entry 255 is about 229 and entry 1 about 25. Contrast 10 lifts entry
        /// 255 to about 238, widening the spread.
        /// </summary>
        public void CreateContrastLUT()
        {
            for (int i = 1; i < lut.Length; i++)
            {
                lut[i] = (byte)(255 / (1 + Math.Exp(-(4.4 + 0.1 * this.effect_contrast) * (i - 128) / (255))));
            }
        }

        /// <summary>
        /// Writes the fields back and persists them with Settings.Default.Save; the dist_mpd,
        /// scale_unit and scale_cnt fields that ReadFile loads are not written here.
        /// </summary>
        public void Save()
        {
            Properties.Settings.Default.effect_contrast = this.effect_contrast;
            Properties.Settings.Default.effect_saturation = this.effect_saturation;
            Properties.Settings.Default.effect_brightness = this.effect_brightness;
            Properties.Settings.Default.effect_temperature = this.effect_temperature;
            Properties.Settings.Default.image_format = this.image_format;
            Properties.Settings.Default.image_size = this.image_size;
            Properties.Settings.Default.movie_format = this.movie_format;
            Properties.Settings.Default.movie_size = this.movie_size;
            Properties.Settings.Default.framerate = this.framerate;
            Properties.Settings.Default.reverse = this.reverse;
            Properties.Settings.Default.line_color = this.line_color;
            Properties.Settings.Default.save_path = this.save_path;
            Properties.Settings.Default.move_path = this.move_path;
            Properties.Settings.Default.frmsettings_show = this.frmsettings_show;
            Properties.Settings.Default.frmthumbnail_show = this.frmthumbnail_show;
            Properties.Settings.Default.frmmain_width = this.frmmain_width;
            Properties.Settings.Default.frmmain_height = this.frmmain_height;
            Properties.Settings.Default.frmmain_maximize = this.frmmain_maximize;
            Properties.Settings.Default.zoom_position = this.zoom_position;
            Properties.Settings.Default.camera_mode = this.camera_mode;

            Properties.Settings.Default.Save();
        }
    }
}
