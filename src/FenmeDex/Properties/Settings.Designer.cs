namespace FenmeDex.Properties
{
    /// <summary>
    /// User-scoped settings of the terminal, saved by frmSettings and read by frmTestLayout.LoadSettings.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("845, 510")]
        public global::System.Drawing.Size Terminal_FormSize
        {
            get
            {
                return ((global::System.Drawing.Size)(this["Terminal_FormSize"]));
            }
            set
            {
                this["Terminal_FormSize"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30, 30, 30")]
        public global::System.Drawing.Color Terminal_BackgroundColor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["Terminal_BackgroundColor"]));
            }
            set
            {
                this["Terminal_BackgroundColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("204, 204, 204")]
        public global::System.Drawing.Color Terminal_TextColor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["Terminal_TextColor"]));
            }
            set
            {
                this["Terminal_TextColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red")]
        public global::System.Drawing.Color Terminal_ErrorForeColor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["Terminal_ErrorForeColor"]));
            }
            set
            {
                this["Terminal_ErrorForeColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("204, 204, 204")]
        public global::System.Drawing.Color Terminal_CommandTextColor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["Terminal_CommandTextColor"]));
            }
            set
            {
                this["Terminal_CommandTextColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30, 30, 30")]
        public global::System.Drawing.Color Terminal_CommandBackgroundColor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["Terminal_CommandBackgroundColor"]));
            }
            set
            {
                this["Terminal_CommandBackgroundColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Terminal_WordWrap
        {
            get
            {
                return ((bool)(this["Terminal_WordWrap"]));
            }
            set
            {
                this["Terminal_WordWrap"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Consolas, 10.2pt")]
        public global::System.Drawing.Font Terminal_Font
        {
            get
            {
                return ((global::System.Drawing.Font)(this["Terminal_Font"]));
            }
            set
            {
                this["Terminal_Font"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FenmeDex_ShowMenuBar
        {
            get
            {
                return ((bool)(this["FenmeDex_ShowMenuBar"]));
            }
            set
            {
                this["FenmeDex_ShowMenuBar"] = value;
            }
        }
    }
}
