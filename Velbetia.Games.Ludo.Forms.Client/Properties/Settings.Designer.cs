namespace Velbetia.Games.Ludo.Forms.Client.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red player, Yellow player, Green player, Blue player")]
        public string RecentPlayerNames {
            get {
                return ((string)(this["RecentPlayerNames"]));
            }
            set {
                this["RecentPlayerNames"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red player, Human, Enabled")]
        public string RedPlayer {
            get {
                return ((string)(this["RedPlayer"]));
            }
            set {
                this["RedPlayer"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yellow player, Computer, Disabled")]
        public string YellowPlayer {
            get {
                return ((string)(this["YellowPlayer"]));
            }
            set {
                this["YellowPlayer"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Green player, Computer, Enabled")]
        public string GreenPlayer {
            get {
                return ((string)(this["GreenPlayer"]));
            }
            set {
                this["GreenPlayer"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Blue player, Computer, Disabled")]
        public string BluePlayer {
            get {
                return ((string)(this["BluePlayer"]));
            }
            set {
                this["BluePlayer"] = value;
            }
        }
    }
}
