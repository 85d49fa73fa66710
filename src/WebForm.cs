/*
 * Hosts site pages in WebView2 windows. WebForm centres a form of the requested client size around
 * a full-size WebView2, and its static OpenPage, also used by the task-pane control, initialises
 * the browser, exposes a new Bridge to page script as bridge and then navigates. The subclasses
 * fix a title, address and size. The panel description adds the add-in's panel index to its
 * address, and the WeChat login window appends a fresh GUID as a uuid parameter and keeps it in
 * its uuid field.
 */
using Microsoft.Web.WebView2.WinForms;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace talnovik
{
    /// <summary>
    /// 插件的网页窗口：WebView2 打开网站上的一页，网页通过 bridge 回调插件。
    /// </summary>
    public class WebForm : Form
    {
        public WebView2 webView21;

        public WebForm(string title, string address, int width, int height)
        {
            this.Text = title;
            this.ClientSize = new Size(width, height);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.webView21 = new WebView2 { Dock = DockStyle.Fill };
            this.Controls.Add(this.webView21);
            OpenPage(this.webView21, address);
        }

        /// <summary>
        /// async void: callers cannot await it or see its failures, which are only written to the
        /// log.
        /// </summary>
        public static async void OpenPage(WebView2 webView, string address)
        {
            try
            {
                await webView.EnsureCoreWebView2Async();
                // The host object is registered before Source is set, so the first page's script
                // can already reach bridge.
                webView.CoreWebView2.AddHostObjectToScript("bridge", new Bridge());
                webView.Source = new Uri(address);
            }
            catch (Exception e)
            {
                talnovik.LogHelper.WriteLog(e.Message + "\n" + e.StackTrace);
            }
        }
    }

    public class Setting : WebForm
    {
        public Setting() : base("校对设置", "https://www.proofcheck.example/plugin/setting", 800, 600) { }
    }

    public class Lexicon : WebForm
    {
        public Lexicon() : base("词库", "https://www.proofcheck.example/plugin/lexicon", 800, 600) { }
    }

    public class PersonalDic : WebForm
    {
        public PersonalDic() : base("个人词库", "https://www.proofcheck.example/plugin/personaldic", 800, 600) { }
    }

    public class TeamDic : WebForm
    {
        public TeamDic() : base("团队词库", "https://www.proofcheck.example/plugin/teamdic", 800, 600) { }
    }

    public class ContactUs : WebForm
    {
        public ContactUs() : base("留言反馈", "https://www.proofcheck.example/plugin/contact", 600, 500) { }
    }

    public class Limit : WebForm
    {
        public Limit() : base("使用限制", "https://www.proofcheck.example/plugin/limit", 500, 400) { }
    }

    public class DescriptionDialog : WebForm
    {
        public DescriptionDialog() : base("说明", "https://www.proofcheck.example/plugin/description", 600, 500) { }
    }

    public class DescriptionPanel : WebForm
    {
        public DescriptionPanel() : base("说明", "https://www.proofcheck.example/plugin/panel?index=" + Globals.ThisAddIn.panelIndex, 600, 500) { }
    }

    /// <summary>
    /// 微信登录：每个窗口一个新的 uuid，随地址交给网页，插件凭它跟踪这次登录。
    /// </summary>
    public class WeChatLogin : WebForm
    {
        public string uuid;

        public WeChatLogin(string url) : this(url, Guid.NewGuid().ToString()) { }

        /// <summary>
        /// With url "a?b=1" the address becomes "a?b=1&amp;uuid=" plus the GUID; a url without "?"
        /// gets "?uuid=" instead.
        /// </summary>
        private WeChatLogin(string url, string uuid) : base("微信登录", url + (url.Contains("?") ? "&" : "?") + "uuid=" + uuid, 400, 500)
        {
            this.uuid = uuid;
        }
    }
}
