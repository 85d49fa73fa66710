/*
 * Task-pane control whose WebView2 fills the space under a top loading label. It opens the plugin
 * page with the add-in version as a query parameter through WebForm.OpenPage.
 */
using Microsoft.Web.WebView2.WinForms;
using System.Drawing;
using System.Windows.Forms;

namespace talnovik
{
    /// <summary>
    /// 任务窗格里的控件：WebView2 打开校对页面，网页通过 bridge 回调插件。
    /// </summary>
    public partial class UserControl1 : UserControl
    {
        public WebView2 webView21;
        private Label label1;

        public UserControl1()
        {
            InitializeComponent();
            // OpenPage is async void, so the constructor can return before the browser is ready or
            // the page has loaded.
            WebForm.OpenPage(webView21, "https://www.proofcheck.example/plugin/ppt?version=" + Globals.ThisAddIn.Version);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.webView21 = new WebView2();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = DockStyle.Top;
            this.label1.Name = "label1";
            this.label1.Size = new Size(150, 24);
            this.label1.Text = "正在加载……";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // webView21
            // 
            this.webView21.Dock = DockStyle.Fill;
            this.webView21.Name = "webView21";
            // 
            // UserControl1
            // 
            this.Controls.Add(this.webView21);
            this.Controls.Add(this.label1);
            this.Name = "UserControl1";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 加载提示与控件同宽
        /// </summary>
        public void LabelWidth()
        {
            // Only the label is resized; the WebView2 follows the control through its Fill
            // docking.
            this.label1.Width = this.Width;
        }
    }
}
