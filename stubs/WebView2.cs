// Stand-in for the WebView2 control (Microsoft.Web.WebView2.WinForms, Microsoft.Web.WebView2.Core): the
// NuGet package holds only Windows loaders, so no page runs here. The control shows the address it was
// sent to, prints each navigation, zoom and posted message with the class name of the form or control
// holding it, and keeps the objects handed to the page's script for the host's `call` command.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        private Uri source;
        private double zoomFactor = 1;

        public CoreWebView2 CoreWebView2 { get; private set; }

        public Uri Source
        {
            get { return source; }
            set
            {
                source = value;
                Console.WriteLine("page " + Owner + ": " + value.AbsoluteUri);
                Invalidate();
            }
        }

        public double ZoomFactor
        {
            get { return zoomFactor; }
            set
            {
                zoomFactor = value;
                Console.WriteLine("zoom " + Owner + ": " + value.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture));
                Invalidate();
            }
        }

        internal string Owner => Parent == null ? "(none)" : Parent.GetType().Name;

        public Task EnsureCoreWebView2Async()
        {
            if (CoreWebView2 == null)
            {
                CoreWebView2 = new CoreWebView2(this);
            }
            return Task.FromResult(0);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string text = "网页: " + (source == null ? "(空白)" : source.AbsoluteUri) + "\n缩放: " + zoomFactor.ToString("0.###");
            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
        }
    }
}

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2
    {
        private readonly WinForms.WebView2 view;

        internal CoreWebView2(WinForms.WebView2 view)
        {
            this.view = view;
        }

        internal Dictionary<string, object> HostObjects { get; } = new Dictionary<string, object>();

        public void PostWebMessageAsJson(string webMessageAsJson)
        {
            Console.WriteLine("post " + view.Owner + ": " + webMessageAsJson);
        }

        public void AddHostObjectToScript(string name, object rawObject)
        {
            HostObjects[name] = rawObject;
        }
    }
}
