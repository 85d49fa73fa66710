namespace talnovik.Properties {
    using System;
    
    
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("talnovik.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap AI {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("AI"); }
        }

        internal static System.Drawing.Bitmap aboutus {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("aboutus"); }
        }

        internal static System.Drawing.Bitmap aboutus_wps {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("aboutus_wps"); }
        }

        internal static System.Drawing.Bitmap add {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("add"); }
        }

        internal static System.Drawing.Bitmap add_wps {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("add_wps"); }
        }

        internal static System.Drawing.Bitmap check {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("check"); }
        }

        internal static System.Drawing.Bitmap check_wps {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("check_wps"); }
        }

        internal static System.Drawing.Bitmap checkselect {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("checkselect"); }
        }

        internal static System.Drawing.Bitmap checkselect_wps {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("checkselect_wps"); }
        }

        internal static System.Drawing.Bitmap clear_wps {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("clear_wps"); }
        }

        internal static System.Drawing.Bitmap closespeed {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("closespeed"); }
        }

        internal static System.Drawing.Bitmap closespeed_wps {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("closespeed_wps"); }
        }

        internal static System.Drawing.Bitmap compare {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("compare"); }
        }

        internal static System.Drawing.Bitmap compare_wps {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("compare_wps"); }
        }

        internal static System.Drawing.Bitmap contactus {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("contactus"); }
        }

        internal static System.Drawing.Bitmap contactus_wps {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("contactus_wps"); }
        }

        internal static System.Drawing.Bitmap dic {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("dic"); }
        }

        internal static System.Drawing.Bitmap dic_wps {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("dic_wps"); }
        }

        internal static System.Drawing.Bitmap errorword {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("errorword"); }
        }

        internal static System.Drawing.Bitmap highspeed {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("highspeed"); }
        }

        internal static System.Drawing.Bitmap highspeed_wps {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("highspeed_wps"); }
        }

        internal static System.Drawing.Bitmap image {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("image"); }
        }

        internal static System.Drawing.Bitmap image_wps {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("image_wps"); }
        }

        internal static System.Drawing.Bitmap keyWord {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("keyWord"); }
        }

        internal static System.Drawing.Bitmap login_wps {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("login_wps"); }
        }

        internal static System.Drawing.Bitmap logo {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("logo"); }
        }

        internal static System.Drawing.Bitmap logo_wps {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("logo_wps"); }
        }

        internal static System.Drawing.Bitmap logout_wps {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("logout_wps"); }
        }

        internal static System.Drawing.Bitmap messageUnread {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("messageUnread"); }
        }

        internal static System.Drawing.Bitmap messageUnread_wps {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("messageUnread_wps"); }
        }

        internal static System.Drawing.Bitmap noticeUnread {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("noticeUnread"); }
        }

        internal static System.Drawing.Bitmap noticeUnread_wps {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("noticeUnread_wps"); }
        }

        internal static System.Drawing.Bitmap pdf {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("pdf"); }
        }

        internal static System.Drawing.Bitmap pdf_wps {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("pdf_wps"); }
        }

        internal static System.Drawing.Bitmap personaldic {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("personaldic"); }
        }

        internal static System.Drawing.Bitmap personaldic_wps {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("personaldic_wps"); }
        }

        internal static System.Drawing.Bitmap rightword {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rightword"); }
        }

        internal static System.Drawing.Bitmap settings {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("settings"); }
        }

        internal static System.Drawing.Bitmap settings_wps {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("settings_wps"); }
        }

        internal static System.Drawing.Bitmap team_wps {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("team_wps"); }
        }

        internal static System.Drawing.Bitmap teamdic {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("teamdic"); }
        }

        internal static System.Drawing.Bitmap teamdic_wps {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("teamdic_wps"); }
        }

        internal static System.Drawing.Bitmap update {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("update"); }
        }

        internal static System.Drawing.Bitmap update_wps {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("update_wps"); }
        }

        internal static System.Drawing.Bitmap viewoff {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("viewoff"); }
        }

        internal static System.Drawing.Bitmap viewoff_wps {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("viewoff_wps"); }
        }

        internal static System.Drawing.Bitmap viewon {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("viewon"); }
        }

        internal static System.Drawing.Bitmap viewon_wps {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("viewon_wps"); }
        }
    }
}
