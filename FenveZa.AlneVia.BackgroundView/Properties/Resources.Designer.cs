namespace FenveZa.AlneVia.BackgroundView.Properties {
    using System.Reflection;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("FenveZa.AlneVia.BackgroundView.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        internal static System.Drawing.Bitmap affinity {
            get {
                object obj = ResourceManager.GetObject("affinity", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap affinity64 {
            get {
                object obj = ResourceManager.GetObject("affinity64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap affinityProps {
            get {
                object obj = ResourceManager.GetObject("affinityProps", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string AffintityTitle {
            get {
                return ResourceManager.GetString("AffintityTitle", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap alarm_32 {
            get {
                object obj = ResourceManager.GetObject("alarm_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap briefcase_32 {
            get {
                object obj = ResourceManager.GetObject("briefcase_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap caution_32 {
            get {
                object obj = ResourceManager.GetObject("caution_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap clock_32 {
            get {
                object obj = ResourceManager.GetObject("clock_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap driveDownload {
            get {
                object obj = ResourceManager.GetObject("driveDownload", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DriveType {
            get {
                return ResourceManager.GetString("DriveType", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap driveUpload {
            get {
                object obj = ResourceManager.GetObject("driveUpload", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap electricity_32 {
            get {
                object obj = ResourceManager.GetObject("electricity_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap encoder {
            get {
                object obj = ResourceManager.GetObject("encoder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap entity_relation_16 {
            get {
                object obj = ResourceManager.GetObject("entity_relation_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap entity_relation_32 {
            get {
                object obj = ResourceManager.GetObject("entity_relation_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ErrorMode {
            get {
                return ResourceManager.GetString("ErrorMode", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap faults_log {
            get {
                object obj = ResourceManager.GetObject("faults_log", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap help_32 {
            get {
                object obj = ResourceManager.GetObject("help_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap invoice_save_32 {
            get {
                object obj = ResourceManager.GetObject("invoice_save_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap keypad32 {
            get {
                object obj = ResourceManager.GetObject("keypad32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap knob_32 {
            get {
                object obj = ResourceManager.GetObject("knob_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap link_32 {
            get {
                object obj = ResourceManager.GetObject("link_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap load {
            get {
                object obj = ResourceManager.GetObject("load", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap magic_32 {
            get {
                object obj = ResourceManager.GetObject("magic_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap magnet {
            get {
                object obj = ResourceManager.GetObject("magnet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string MentorFCTitle {
            get {
                return ResourceManager.GetString("MentorFCTitle", resourceCulture);
            }
        }
        
        internal static string MentorTitle {
            get {
                return ResourceManager.GetString("MentorTitle", resourceCulture);
            }
        }
        
        internal static string Menu {
            get {
                return ResourceManager.GetString("Menu", resourceCulture);
            }
        }
        
        internal static string MIIMode {
            get {
                return ResourceManager.GetString("MIIMode", resourceCulture);
            }
        }
        
        internal static string Model {
            get {
                return ResourceManager.GetString("Model", resourceCulture);
            }
        }
        
        internal static string ModeOL {
            get {
                return ResourceManager.GetString("ModeOL", resourceCulture);
            }
        }
        
        internal static string ModeRFC {
            get {
                return ResourceManager.GetString("ModeRFC", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap motor {
            get {
                object obj = ResourceManager.GetObject("motor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string MPMode {
            get {
                return ResourceManager.GetString("MPMode", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap network_monitor_32 {
            get {
                object obj = ResourceManager.GetObject("network_monitor_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string NoMode {
            get {
                return ResourceManager.GetString("NoMode", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap open_parfile_32 {
            get {
                object obj = ResourceManager.GetObject("open_parfile_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Profile {
            get {
                object obj = ResourceManager.GetObject("Profile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap properties_32 {
            get {
                object obj = ResourceManager.GetObject("properties_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap qs_background {
            get {
                object obj = ResourceManager.GetObject("qs_background", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap qs_banner {
            get {
                object obj = ResourceManager.GetObject("qs_banner", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string SAMode1 {
            get {
                return ResourceManager.GetString("SAMode1", resourceCulture);
            }
        }
        
        internal static string SAMode2 {
            get {
                return ResourceManager.GetString("SAMode2", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap scope32 {
            get {
                object obj = ResourceManager.GetObject("scope32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Slot {
            get {
                return ResourceManager.GetString("Slot", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap spread_sheet_reload_32 {
            get {
                object obj = ResourceManager.GetObject("spread_sheet_reload_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap spread_sheet_save_32 {
            get {
                object obj = ResourceManager.GetObject("spread_sheet_save_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap spread_sheet_zoom_32 {
            get {
                object obj = ResourceManager.GetObject("spread_sheet_zoom_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SRamps2 {
            get {
                object obj = ResourceManager.GetObject("SRamps2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap storehouse_32 {
            get {
                object obj = ResourceManager.GetObject("storehouse_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap switch_32 {
            get {
                object obj = ResourceManager.GetObject("switch_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap time_frame_32 {
            get {
                object obj = ResourceManager.GetObject("time_frame_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Welcome {
            get {
                return ResourceManager.GetString("Welcome", resourceCulture);
            }
        }
    }
}
