/*
 * Defines the program's user-scoped settings as typed properties over the .NET
 * ApplicationSettingsBase store. Every property reads and writes the base indexer under a string
 * key equal to its own name, then casts the boxed value back to the declared type. One shared
 * instance, reached through Default, holds all values in memory. Per-user storage is only updated
 * when the base class's Save method is called; until then, an assignment changes only the
 * in-memory value. The class is partial, so other parts may add members to the same type.
 */
namespace Pelranex.Properties {
    /// <summary>
    /// User settings read and written by VariableManager. The defaults live only in the attributes:
    /// Mono does not save user settings when App.config holds default values.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// The static initializer builds the only instance this code creates and wraps it with
        /// Synchronized, so concurrent reads and writes through Default go through a thread-safe
        /// wrapper.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// Always returns the same synchronized instance, so a value set through Default is seen by
        /// every later reader in the process.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// UserScoped makes the value writable at run time and stored per user. When no stored
        /// value exists, the DefaultSettingValue string is converted to int and used instead, so a
        /// fresh install reads 0 here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int effect_contrast {
            get {
                // The key must match the property name exactly; the base indexer throws for an
                // unknown key. The cast is an unboxing, so the stored object must really be an
                // int.
                return ((int)(this["effect_contrast"]));
            }
            // No range check is made here or in any setter in this class; any int assigned is kept
            // and later saved as given.
            set {
                this["effect_contrast"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int effect_saturation {
            get {
                return ((int)(this["effect_saturation"]));
            }
            set {
                this["effect_saturation"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int effect_brightness {
            get {
                return ((int)(this["effect_brightness"]));
            }
            set {
                this["effect_brightness"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int effect_temperature {
            get {
                return ((int)(this["effect_temperature"]));
            }
            set {
                this["effect_temperature"] = value;
            }
        }

        /// <summary>
        /// The format and size settings are plain ints. Their meaning and valid range are fixed by
        /// whatever code reads them, not by this class.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int image_format {
            get {
                return ((int)(this["image_format"]));
            }
            set {
                this["image_format"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int image_size {
            get {
                return ((int)(this["image_size"]));
            }
            set {
                this["image_size"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int movie_format {
            get {
                return ((int)(this["movie_format"]));
            }
            set {
                this["movie_format"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int movie_size {
            get {
                return ((int)(this["movie_size"]));
            }
            set {
                this["movie_size"] = value;
            }
        }

        /// <summary>
        /// Stored as an int like the other selections, with the same default of 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int framerate {
            get {
                return ((int)(this["framerate"]));
            }
            set {
                this["framerate"] = value;
            }
        }

        /// <summary>
        /// Held as an int rather than a bool, so code that reads it must compare against a number,
        /// and any int value can be stored.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int reverse {
            get {
                return ((int)(this["reverse"]));
            }
            set {
                this["reverse"] = value;
            }
        }

        /// <summary>
        /// The default is written as a signed decimal string and converted to int on first load, so
        /// negative values are valid here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-16711936")]
        public int line_color {
            get {
                return ((int)(this["line_color"]));
            }
            set {
                this["line_color"] = value;
            }
        }

        /// <summary>
        /// Defaults to an empty string rather than null. Nothing in this class checks that the
        /// stored path exists or is well formed.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string save_path {
            get {
                return ((string)(this["save_path"]));
            }
            set {
                this["save_path"] = value;
            }
        }

        /// <summary>
        /// Same shape as save_path: a string kept per user with an empty default and no checks
        /// here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string move_path {
            get {
                return ((string)(this["move_path"]));
            }
            set {
                this["move_path"] = value;
            }
        }

        /// <summary>
        /// Unlike the other int flags, this one and frmthumbnail_show default to 1.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int frmsettings_show {
            get {
                return ((int)(this["frmsettings_show"]));
            }
            set {
                this["frmsettings_show"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int frmthumbnail_show {
            get {
                return ((int)(this["frmthumbnail_show"]));
            }
            set {
                this["frmthumbnail_show"] = value;
            }
        }

        /// <summary>
        /// Together with frmmain_height this gives a first-run size of 933 by 450; both values are
        /// stored as plain ints with no minimum enforced here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("933")]
        public int frmmain_width {
            get {
                return ((int)(this["frmmain_width"]));
            }
            set {
                this["frmmain_width"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("450")]
        public int frmmain_height {
            get {
                return ((int)(this["frmmain_height"]));
            }
            set {
                this["frmmain_height"] = value;
            }
        }

        /// <summary>
        /// An int with default 0, stored next to the width and height so all three can be saved
        /// together.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int frmmain_maximize {
            get {
                return ((int)(this["frmmain_maximize"]));
            }
            set {
                this["frmmain_maximize"] = value;
            }
        }

        /// <summary>
        /// camera_mode and zoom_position are further int selections defaulting to 0; as elsewhere,
        /// any int is accepted.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int camera_mode {
            get {
                return ((int)(this["camera_mode"]));
            }
            set {
                this["camera_mode"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int zoom_position {
            get {
                return ((int)(this["zoom_position"]));
            }
            set {
                this["zoom_position"] = value;
            }
        }

        /// <summary>
        /// The dist_mpd, scale_unit and scale_cnt settings come in three parallel sets indexed 0, 1
        /// and 2. Each index is a separate key, so changing one set leaves the others untouched.
        /// All three start from the same defaults.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2.92")]
        public double dist_mpd0 {
            get {
                // The unboxing cast requires the stored object to be a double; an int stored under
                // this key would throw InvalidCastException here.
                return ((double)(this["dist_mpd0"]));
            }
            set {
                this["dist_mpd0"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2.92")]
        public double dist_mpd1 {
            get {
                return ((double)(this["dist_mpd1"]));
            }
            set {
                this["dist_mpd1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2.92")]
        public double dist_mpd2 {
            get {
                return ((double)(this["dist_mpd2"]));
            }
            set {
                this["dist_mpd2"] = value;
            }
        }

        /// <summary>
        /// Defaults to 34.3 for every index; the string is converted to double when no stored value
        /// exists.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("34.3")]
        public double scale_unit0 {
            get {
                return ((double)(this["scale_unit0"]));
            }
            set {
                this["scale_unit0"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("34.3")]
        public double scale_unit1 {
            get {
                return ((double)(this["scale_unit1"]));
            }
            set {
                this["scale_unit1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("34.3")]
        public double scale_unit2 {
            get {
                return ((double)(this["scale_unit2"]));
            }
            set {
                this["scale_unit2"] = value;
            }
        }

        /// <summary>
        /// An int that belongs with scale_unit of the same index; each of the three defaults to 50.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public int scale_cnt0 {
            get {
                return ((int)(this["scale_cnt0"]));
            }
            set {
                this["scale_cnt0"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public int scale_cnt1 {
            get {
                return ((int)(this["scale_cnt1"]));
            }
            set {
                this["scale_cnt1"] = value;
            }
        }

        /// <summary>
        /// Last of the three scale_cnt keys; a fourth set would need its own property and key added
        /// alongside these.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public int scale_cnt2 {
            get {
                return ((int)(this["scale_cnt2"]));
            }
            set {
                this["scale_cnt2"] = value;
            }
        }
    }
}
