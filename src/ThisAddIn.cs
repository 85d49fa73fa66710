/*
 * Runs a proofreading add-in inside PowerPoint or WPS: on startup it detects the host, hooks
 * presentation and window events, and gives each presentation a task pane hosting a UserControl1
 * with a WebView2 page. The fields myCustomTaskPane and userControl1 always refer to the pane of
 * the window activated last; three dictionaries keyed by Presentation keep every pane, its control
 * and its saved visibility. Ribbon commands call the public methods, most of which serialize a
 * MessageAsJson and post it to the current pane's page, adding the selected text for word
 * additions. The remaining methods open, replace and dispose auxiliary windows, and SetRibbon
 * relabels the ribbon and pane from a JSON map.
 */
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Tools;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace talnovik
{
    public partial class ThisAddIn
    {
        /// <summary>
        /// Control inside the current pane; every posting method goes through its webView21, so a
        /// window activation or a pane rebuild must have set it before any command runs.
        /// </summary>
        public UserControl1 userControl1;
        /// <summary>
        /// Pane of the most recently activated window, swapped by Application_WindowActivate;
        /// ViewOn, ViewOff, GetRibbon and the deactivation handler all act on it.
        /// </summary>
        public CustomTaskPane myCustomTaskPane;
        public bool myCustomTaskPane_wps;
        /// <summary>
        /// One pane per presentation, filled by NewCustomTaskPane and NewWPSCustomTaskPane,
        /// searched on activation and replaced with an empty map by ResartCustomTaskPane.
        /// </summary>
        public Dictionary<Microsoft.Office.Interop.PowerPoint.Presentation, CustomTaskPane> customTaskPanes = new Dictionary<Microsoft.Office.Interop.PowerPoint.Presentation, CustomTaskPane>();
        /// <summary>
        /// Control for each presentation, kept in step with customTaskPanes so activation can
        /// restore userControl1 alongside the pane.
        /// </summary>
        public Dictionary<Microsoft.Office.Interop.PowerPoint.Presentation, UserControl1> userControls = new Dictionary<Microsoft.Office.Interop.PowerPoint.Presentation, UserControl1>();
        /// <summary>
        /// Pane visibility saved at window deactivation and restored at activation;
        /// ResartCustomTaskPane does not reset it, so saved states outlive a pane rebuild.
        /// </summary>
        public Dictionary<Microsoft.Office.Interop.PowerPoint.Presentation, bool> customTaskPanesVisible = new Dictionary<Microsoft.Office.Interop.PowerPoint.Presentation, bool>();
        /// <summary>
        /// Either "ppt" or "wps", set once in ThisAddIn_Startup; it selects which pane constructor
        /// and which activation handler are used.
        /// </summary>
        public string officeType = "ppt";
        /// <summary>
        /// Single slot holding the open description panel; every method that opens or closes a
        /// description form disposes both slots first, so at most one panel or dialog from these
        /// slots is live.
        /// </summary>
        public DescriptionPanel[] descriptionPanel = new DescriptionPanel[1];
        /// <summary>
        /// Single slot holding the open description dialog, managed together with descriptionPanel.
        /// </summary>
        public DescriptionDialog[] descriptionDialog = new DescriptionDialog[1];
        /// <summary>
        /// Index of the panel now shown, or -1 when none; any reset to -1 makes the next NewPanel
        /// call with a non-negative index build a fresh panel.
        /// </summary>
        public int panelIndex = -1;

        public string applicationStartupPath;
        /// <summary>
        /// Used as every new pane's title; GetRibbon overwrites it with the "tab1" label, and
        /// ResartCustomTaskPane compares it with the current pane's title.
        /// </summary>
        public string AddinName = "爱校对PPT";
        public string Version = "1.0.0";
        /// <summary>
        /// Shown inside the high-speed button's tooltip that GetRibbon builds.
        /// </summary>
        public int HighSpeedCount = 1000;
        /// <summary>
        /// Shape of each message posted to the page. Newtonsoft writes every public property, so
        /// unset ones still appear, e.g.
        /// {"Message":"check","CheckPage":0,"Tag":null,"WordType":0,"Index":0,"Word":null}.
        /// </summary>
        private class MessageAsJson
        {
            public string Message { get; set; }
            public int CheckPage { get; set; }
            public string Tag { get; set; }
            /// <summary>
            /// Set only by the Add methods: 1 team right, 2 team error, 3 team certain, 4 personal
            /// right, 5 personal error, 6 personal certain, 7 team keyword, 8 personal keyword; 0
            /// otherwise.
            /// </summary>
            public int WordType { get; set; }
            /// <summary>
            /// Carries the argument of SetAdvancedProofreading and ChangeCheckMode.
            /// </summary>
            public int Index { get; set; }

            public string Word { get; set; }


            /// <summary>
            /// Comma-joined text for display; Word comes before Index here, unlike in the
            /// serialized JSON.
            /// </summary>
            public override string ToString()
            {
                return String.Format("{0},{1},{2},{3},{4},{5} ", Message, CheckPage, Tag, WordType, Word, Index);
            }
        }
        /// <summary>
        /// Label map filled by SetRibbon; GetRibbon reads a fixed set of keys from it.
        /// </summary>
        public Dictionary<string, string> Ribbon = new Dictionary<string, string>();
        /// <summary>
        /// Smallest pane width in pixels, 465 for a 1980-pixel-wide primary screen and rescaled by
        /// FormSize before panes are built.
        /// </summary>
        private int MinWidth = 465;

        public bool controlSwitch;
        public Setting setting;
        public Lexicon lexicon;
        public WeChatLogin weChatLogin;
        public PersonalDic personalDic;
        public TeamDic teamDic;
        public ContactUs contact;
        public Limit limit;

        /// <summary>
        /// Hides every pane when a presentation is created, so none remains shown until a window
        /// activation sets the current pane's visibility.
        /// </summary>
        private void Application_NewPresentation(Microsoft.Office.Interop.PowerPoint.Presentation doc)
        {
            foreach (CustomTaskPane item in this.CustomTaskPanes)
            {
                item.Visible = false;
            }
        }
        /// <summary>
        /// Replaces the whole label map with the JSON object in data and applies it. Malformed
        /// JSON, a non-string value or a key missing for GetRibbon throws and is only logged; with
        /// a missing key, the labels before it are already applied and Ribbon already holds the new
        /// map.
        /// </summary>
        public void SetRibbon(string data)
        {
            try
            {
                Ribbon = JsonConvert.DeserializeObject<Dictionary<string, string>>(data);
                GetRibbon();

            }
            catch (Exception e)
            {
                talnovik.LogHelper.WriteLog(e.Message + "\n" + e.StackTrace);
            }
        }
        public void SetZoom(double width, double height)
        {
            // Scaling is relative to a 1980 x 1080 reference, and the zoom is the geometric mean
            // of the two ratios. For example, 1920 x 1080 gives widthRatio ≈ 0.970 and heightRatio = 1,
            // so the zoom is ≈ 0.985.
            var widthRatio = width / 1980;
            var heightRatio = height / 1080;


            // Only the current pane's WebView2 is zoomed; panes of other presentations keep their
            // own factor.
            userControl1.webView21.ZoomFactor = Math.Sqrt(widthRatio * heightRatio);
        }
        /// <summary>
        /// Copies each label from Ribbon into the ribbon controls; the indexer throws
        /// KeyNotFoundException on the first missing key, leaving later labels unchanged and the
        /// pane untouched.
        /// </summary>
        public void GetRibbon()
        {
            // Read first so that ResartCustomTaskPane below sees the new title to compare.
            AddinName = Ribbon["tab1"];
            Globals.Ribbons.Ribbon1.button_aboutUs.Label = Ribbon["button_aboutUs"];

            Globals.Ribbons.Ribbon1.button_check.Label = Ribbon["button_check"];
            Globals.Ribbons.Ribbon1.button_checkPage.Label = Ribbon["button_checkPage"];
            Globals.Ribbons.Ribbon1.button_clear.Label = Ribbon["button_clear"];
            Globals.Ribbons.Ribbon1.button_compare.Label = Ribbon["button_compare"];

            Globals.Ribbons.Ribbon1.button_contactUs.Label = Ribbon["button_contactUs"];
            Globals.Ribbons.Ribbon1.button_dicName.Label = Ribbon["button_dicName"];

            Globals.Ribbons.Ribbon1.button_highSpeed.Label = Ribbon["button_highSpeed"];
            Globals.Ribbons.Ribbon1.button_image.Label = Ribbon["button_image"];

            Globals.Ribbons.Ribbon1.button_login.Label = Ribbon["button_login"];
            Globals.Ribbons.Ribbon1.button_logout.Label = Ribbon["button_logout"];

            Globals.Ribbons.Ribbon1.button_message.Label = Ribbon["button_message"];
            Globals.Ribbons.Ribbon1.button_notice.Label = Ribbon["button_notice"];

            Globals.Ribbons.Ribbon1.button_pdf.Label = Ribbon["button_pdf"];
            Globals.Ribbons.Ribbon1.button_perCertain.Label = Ribbon["button_perCertain"];
            Globals.Ribbons.Ribbon1.button_perDic.Label = Ribbon["button_perDic"];
            Globals.Ribbons.Ribbon1.button_perError.Label = Ribbon["button_perError"];
            Globals.Ribbons.Ribbon1.button_perKeyWord.Label = Ribbon["button_perKeyWord"];
            Globals.Ribbons.Ribbon1.button_perRight.Label = Ribbon["button_perRight"];
            Globals.Ribbons.Ribbon1.button_settings.Label = Ribbon["button_settings"];

            Globals.Ribbons.Ribbon1.button_teamCertain.Label = Ribbon["button_teamCertain"];
            Globals.Ribbons.Ribbon1.button_teamDic.Label = Ribbon["button_teamDic"];
            Globals.Ribbons.Ribbon1.button_teamError.Label = Ribbon["button_teamError"];
            Globals.Ribbons.Ribbon1.button_teamKeyWord.Label = Ribbon["button_teamKeyWord"];
            Globals.Ribbons.Ribbon1.button_teamName.Label = Ribbon["button_teamName"];
            Globals.Ribbons.Ribbon1.button_teamRight.Label = Ribbon["button_teamRight"];

            Globals.Ribbons.Ribbon1.button_update.Label = Ribbon["button_update"];

            Globals.Ribbons.Ribbon1.button_viewOff.Label = Ribbon["button_viewOff"];
            Globals.Ribbons.Ribbon1.button_viewOn.Label = Ribbon["button_viewOn"];
            Globals.Ribbons.Ribbon1.button_Web.Label = Ribbon["button_Web"];


            Globals.Ribbons.Ribbon1.menu_add.Label = Ribbon["menu_add"];
            Globals.Ribbons.Ribbon1.tab1.Label = Ribbon["tab1"];

            // Tooltip joins two texts around the count, e.g. tip6 + "1000" + CRLF + tip7 with the
            // default HighSpeedCount.
            Globals.Ribbons.Ribbon1.button_highSpeed.SuperTip = Ribbon["highspeedTip6"] + Globals.ThisAddIn.HighSpeedCount.ToString() + "\r\n" + Ribbon["highspeedTip7"];

            // Must run before the next line: a rebuild replaces myCustomTaskPane with a hidden
            // pane, and the next line then shows it again if the view-off button, which mirrors
            // the old pane's visibility, is visible.
            ResartCustomTaskPane();
            myCustomTaskPane.Visible = Globals.Ribbons.Ribbon1.button_viewOff.Visible;
        }
        public void ResartCustomTaskPane()
        {
            // A pane's title is given only when it is added, so a changed AddinName means building
            // a new pane. Every presentation's pane is removed and both maps are reset, and only
            // the presentation active now gets a pane here; others get one on their next activation.
            if (myCustomTaskPane.Title != AddinName)
            {
                // Enumerates a copy so that removing panes does not change the collection being
                // enumerated.
                foreach (CustomTaskPane pane in new List<CustomTaskPane>(this.CustomTaskPanes))
                {
                    this.CustomTaskPanes.Remove(pane);
                    pane.Dispose();
                }
                this.customTaskPanes = new Dictionary<Microsoft.Office.Interop.PowerPoint.Presentation, CustomTaskPane>();
                this.userControls = new Dictionary<Microsoft.Office.Interop.PowerPoint.Presentation, UserControl1>();
                // The WPS constructor skips LabelWidth and the resize hook that the PowerPoint one
                // adds.
                if (officeType == "wps")
                    NewWPSCustomTaskPane();
                else
                    NewCustomTaskPane();
            }
        }

        /// <summary>
        /// Scales MinWidth by primary-screen width over 1980, e.g. width 1920: 465 × 1920 / 1980 ≈
        /// 450.9, truncated to 450.
        /// </summary>
        private void FormSize()
        {
            if (Screen.PrimaryScreen.Bounds.Width != 1980)
            {
                float x = (float)Screen.PrimaryScreen.Bounds.Width / 1980;
                MinWidth = (int)(MinWidth * x);
            }
        }
        /// <summary>
        /// Snaps the current pane back to MinWidth when it is visible and narrower than MinWidth -
        /// 1; with 465, a width of 463 triggers, 464 does not. It acts on myCustomTaskPane,
        /// whichever control raised the event.
        /// </summary>
        private void OnHostControlSizeChanged(object sender, EventArgs e)
        {
            if (myCustomTaskPane != null)
            {
                if (myCustomTaskPane.Width < MinWidth - 1 && myCustomTaskPane.Visible == true)
                {
                    // SendKeys sends Escape to the window that has focus before the width is
                    // reset.
                    System.Windows.Forms.SendKeys.Send("{ESC}");
                    myCustomTaskPane.Width = MinWidth;
                }
            }
        }
        /// <summary>
        /// Hides every pane when a presentation is opened, as for new presentations.
        /// </summary>
        private void Application_PresentationOpen(Microsoft.Office.Interop.PowerPoint.Presentation doc)
        {
            foreach (CustomTaskPane item in this.CustomTaskPanes)
            {
                item.Visible = false;
            }
        }

        /// <summary>
        /// Builds a hidden pane titled AddinName at MinWidth for the active presentation and
        /// registers it. The two try blocks are separate, so a failure building the pane is logged
        /// and registration still runs with whatever userControl1 and myCustomTaskPane then hold.
        /// </summary>
        private void NewCustomTaskPane()
        {
            try
            {
                userControl1 = new UserControl1();//显示用控件
                myCustomTaskPane = this.CustomTaskPanes.Add(userControl1, AddinName);
                userControl1.LabelWidth();
                myCustomTaskPane.Width = MinWidth;
                // Width is watched through the hosted control's SizeChanged, so
                // OnHostControlSizeChanged runs whenever the control is resized.
                userControl1.SizeChanged += new System.EventHandler(this.OnHostControlSizeChanged);
                // Starts hidden; activation restores saved visibility, and ViewOn shows it.
                myCustomTaskPane.Visible = false;
            }
            catch (Exception e)
            {
                talnovik.LogHelper.WriteLog(e.Message + "\n" + e.StackTrace);

            }
            try
            {
                // If the active presentation already has an entry, Add throws ArgumentException
                // and is logged, leaving the maps with the older pane while myCustomTaskPane
                // points at the new one.
                customTaskPanes.Add(Globals.ThisAddIn.Application.ActivePresentation, myCustomTaskPane);
                userControls.Add(Globals.ThisAddIn.Application.ActivePresentation, userControl1);
            }
            catch (Exception e)
            {
                talnovik.LogHelper.WriteLog(e.Message + "\n" + e.StackTrace);
            }
        }

        /// <summary>
        /// WPS variant of NewCustomTaskPane; since Application_WindowActivate_WPS calls it only
        /// while no pane exists, all WPS windows share one pane.
        /// </summary>
        private void NewWPSCustomTaskPane()
        {
            try
            {
                userControl1 = new UserControl1();//显示用控件
                myCustomTaskPane = this.CustomTaskPanes.Add(userControl1, AddinName);

                myCustomTaskPane.Width = MinWidth;
                myCustomTaskPane.Visible = false;
            }
            catch (Exception e)
            {
                talnovik.LogHelper.WriteLog(e.Message + "\n" + e.StackTrace);
            }
            try
            {
                customTaskPanes.Add(Globals.ThisAddIn.Application.ActivePresentation, myCustomTaskPane);
                userControls.Add(Globals.ThisAddIn.Application.ActivePresentation, userControl1);
            }
            catch (Exception e)
            {
                talnovik.LogHelper.WriteLog(e.Message + "\n" + e.StackTrace);
            }
        }

        /// <summary>
        /// Creates the shared pane on the first activation only; no per-presentation lookup, saved
        /// visibility or ribbon toggle update happens on WPS.
        /// </summary>
        public void Application_WindowActivate_WPS(Microsoft.Office.Interop.PowerPoint.Presentation document, DocumentWindow window)
        {
            if (myCustomTaskPane == null)
            {
                NewWPSCustomTaskPane();
            }
        }

        /// <summary>
        /// Makes the active presentation's pane current, or creates one. The lookup uses
        /// Application.ActivePresentation, not the document argument, and restoring visibility
        /// reads customTaskPanesVisible, which Application_WindowDeactivate writes, so that entry
        /// is expected to exist for every presentation already holding a pane.
        /// </summary>
        public void Application_WindowActivate(Microsoft.Office.Interop.PowerPoint.Presentation document, DocumentWindow window)
        {
            //在对应页面创建相应的控制窗口；并且在切换页面的时候跟一起切换
            bool shouldNew = true;
            //显示在新页面
            if (customTaskPanes != null)
            {
                foreach (KeyValuePair<Microsoft.Office.Interop.PowerPoint.Presentation, CustomTaskPane> kvp in customTaskPanes)
                {
                    if (kvp.Key == Globals.ThisAddIn.Application.ActivePresentation)
                    {
                        shouldNew = false;
                        myCustomTaskPane = kvp.Value;
                        userControl1 = userControls[Globals.ThisAddIn.Application.ActivePresentation];
                        myCustomTaskPane.Visible = customTaskPanesVisible[Globals.ThisAddIn.Application.ActivePresentation];
                        break;
                    }
                }

                if (shouldNew == true)
                {
                    NewCustomTaskPane();
                }
            }
            else
            {
                NewCustomTaskPane();
            }
            // The ribbon's show and hide buttons are kept opposite, reflecting the now-current
            // pane.
            Globals.Ribbons.Ribbon1.button_viewOn.Visible = !myCustomTaskPane.Visible;
            Globals.Ribbons.Ribbon1.button_viewOff.Visible = myCustomTaskPane.Visible;
        }
        /// <summary>
        /// Saves the current pane's visibility under the deactivated document; relies on
        /// myCustomTaskPane still being that document's pane when this event arrives, before the
        /// next activation swaps it.
        /// </summary>
        public void Application_WindowDeactivate(Microsoft.Office.Interop.PowerPoint.Presentation document, DocumentWindow window)
        {
            if (customTaskPanesVisible.ContainsKey(document))
            {
                customTaskPanesVisible[document] = myCustomTaskPane.Visible;
            }
            else
            {
                customTaskPanesVisible.Add(document, myCustomTaskPane.Visible);
            }
        }
        /// <summary>
        /// Records the startup path and detects WPS by "WPS" in the host's name. The host type
        /// fixes which handlers are wired: PowerPoint gets per-window activation and deactivation,
        /// WPS gets the single-pane activation and the ribbon's WPS setup.
        /// </summary>
        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            applicationStartupPath = System.Windows.Forms.Application.StartupPath;
            if (this.Application.Name.Contains("WPS"))
            {
                officeType = "wps";
            }
            // Runs before any handler is attached, so every pane is created with the scaled
            // MinWidth.
            FormSize();
            this.Application.NewPresentation += new EApplication_NewPresentationEventHandler(Application_NewPresentation);
            this.Application.PresentationOpen += new EApplication_PresentationOpenEventHandler(Application_PresentationOpen);
            if (officeType == "ppt")
            {
                this.Application.WindowActivate += new EApplication_WindowActivateEventHandler(Application_WindowActivate);
                this.Application.WindowDeactivate += new EApplication_WindowDeactivateEventHandler(Application_WindowDeactivate);
            }
            else
            {
                this.Application.WindowActivate += new EApplication_WindowActivateEventHandler(Application_WindowActivate_WPS);
                Globals.Ribbons.Ribbon1.WPS();
            }
        }
        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Posts "weChat" to the current pane's page. Like the other posting methods, any
        /// exception, e.g. userControl1 null or CoreWebView2 still null because WebView2 has not
        /// finished initializing, is logged and not rethrown.
        /// </summary>
        public void WeChat()
        {
            try
            {
                var message = new MessageAsJson { Message = "weChat" };
                var json = JsonConvert.SerializeObject(message);
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(json);
            }
            catch (Exception e)
            {
                talnovik.LogHelper.WriteLog(e.Message + "\n" + e.StackTrace);
            }

        }

        /// <summary>
        /// Posts "stopCheck" to the current pane only; other presentations' pages get nothing.
        /// </summary>
        public void StopCheck()
        {
            try
            {
                var message = new MessageAsJson { Message = "stopCheck" };
                var json = JsonConvert.SerializeObject(message);
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(json);
            }
            catch (Exception e)
            {
                talnovik.LogHelper.WriteLog(e.Message + "\n" + e.StackTrace);
            }
        }
        /// <summary>
        /// Posts "check"; CheckPage, WordType and Index go out as 0.
        /// </summary>
        public void Check()
        {
            try
            {
                var message = new MessageAsJson { Message = "check" };
                var json = JsonConvert.SerializeObject(message);
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(json);
            }
            catch (Exception e)
            {
                talnovik.LogHelper.WriteLog(e.Message + "\n" + e.StackTrace);
            }

        }
        /// <summary>
        /// Posts "checkPage"; the numeric CheckPage property stays 0, only Message differs.
        /// </summary>
        public void CheckPage()
        {
            try
            {
                var message = new MessageAsJson { Message = "checkPage" };
                var json = JsonConvert.SerializeObject(message);
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(json);
            }
            catch (Exception e)
            {
                talnovik.LogHelper.WriteLog(e.Message + "\n" + e.StackTrace);
            }

        }
        /// <summary>
        /// Posts "login" to the current page.
        /// </summary>
        public void Login()
        {
            try
            {
                var message = new MessageAsJson { Message = "login" };
                var json = JsonConvert.SerializeObject(message);
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(json);
            }
            catch (Exception e)
            {
                talnovik.LogHelper.WriteLog(e.Message + "\n" + e.StackTrace);
            }

        }
        /// <summary>
        /// Posts "logout" to the current page.
        /// </summary>
        public void Logout()
        {
            try
            {
                var message = new MessageAsJson { Message = "logout" };
                var json = JsonConvert.SerializeObject(message);
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(json);
            }
            catch (Exception e)
            {
                talnovik.LogHelper.WriteLog(e.Message + "\n" + e.StackTrace);
            }

        }
        /// <summary>
        /// Posts "clearTips" to the current page.
        /// </summary>
        public void ClearTips()
        {
            try
            {
                var message = new MessageAsJson { Message = "clearTips" };
                var json = JsonConvert.SerializeObject(message);
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(json);
            }
            catch (Exception e)
            {
                talnovik.LogHelper.WriteLog(e.Message + "\n" + e.StackTrace);
            }

        }
        /// <summary>
        /// Posts "clearMessage" to the current page.
        /// </summary>
        public void ClearMessage()
        {
            try
            {
                var message = new MessageAsJson { Message = "clearMessage" };
                var json = JsonConvert.SerializeObject(message);
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(json);
            }
            catch (Exception e)
            {
                talnovik.LogHelper.WriteLog(e.Message + "\n" + e.StackTrace);
            }

        }
        /// <summary>
        /// Posts "clearNotice" to the current page.
        /// </summary>
        public void ClearNotice()
        {
            try
            {
                var message = new MessageAsJson { Message = "clearNotice" };
                var json = JsonConvert.SerializeObject(message);
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(json);
            }
            catch (Exception e)
            {
                talnovik.LogHelper.WriteLog(e.Message + "\n" + e.StackTrace);
            }

        }
        /// <summary>
        /// Sends the selected text as an "addWord" with WordType 1, or "addWordError" when the text
        /// is empty or null. If reading the selection throws, e.g. the selection has no text range,
        /// the catch posts "addWordError" and then logs.
        /// </summary>
        public void AddTeamRight()
        {
            try
            {
                MessageAsJson message = new MessageAsJson();
                if (Globals.ThisAddIn.Application.ActivePresentation.Application.ActiveWindow.Selection.TextRange.Text == "" || Globals.ThisAddIn.Application.ActivePresentation.Application.ActiveWindow.Selection.TextRange.Text == null)
                {
                    message.Message = "addWordError";
                }
                else
                {
                    message.Message = "addWord";
                    message.WordType = 1;
                    message.Word = Globals.ThisAddIn.Application.ActivePresentation.Application.ActiveWindow.Selection.TextRange.Text;
                }
                var json = JsonConvert.SerializeObject(message);
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(json);
            }
            catch (Exception e)
            {
                var message = new MessageAsJson { Message = "addWordError" };
                var json = JsonConvert.SerializeObject(message);
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(json); 
                talnovik.LogHelper.WriteLog(e.Message + "\n" + e.StackTrace);
            }

        }
        /// <summary>
        /// Same flow as AddTeamRight with WordType 2.
        /// </summary>
        public void AddTeamError()
        {
            try
            {
                MessageAsJson message = new MessageAsJson();
                if (Globals.ThisAddIn.Application.ActivePresentation.Application.ActiveWindow.Selection.TextRange.Text == "" || Globals.ThisAddIn.Application.ActivePresentation.Application.ActiveWindow.Selection.TextRange.Text == null)
                {
                    message.Message = "addWordError";
                }
                else
                {
                    message.Message = "addWord";
                    message.WordType = 2;
                    message.Word = Globals.ThisAddIn.Application.ActivePresentation.Application.ActiveWindow.Selection.TextRange.Text;
                }
                var json = JsonConvert.SerializeObject(message);
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(json);
            }
            catch (Exception e)
            {
                var message = new MessageAsJson { Message = "addWordError" };
                var json = JsonConvert.SerializeObject(message);
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(json);
                talnovik.LogHelper.WriteLog(e.Message + "\n" + e.StackTrace);
            }

        }
        /// <summary>
        /// Same flow as AddTeamRight with WordType 3.
        /// </summary>
        public void AddTeamCertain()
        {
            try
            {
                MessageAsJson message = new MessageAsJson();
                if (Globals.ThisAddIn.Application.ActivePresentation.Application.ActiveWindow.Selection.TextRange.Text == "" || Globals.ThisAddIn.Application.ActivePresentation.Application.ActiveWindow.Selection.TextRange.Text == null)
                {
                    message.Message = "addWordError";
                }
                else
                {
                    message.Message = "addWord";
                    message.WordType = 3;
                    message.Word = Globals.ThisAddIn.Application.ActivePresentation.Application.ActiveWindow.Selection.TextRange.Text;
                }
                var json = JsonConvert.SerializeObject(message);
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(json);
            }
            catch (Exception e)
            {
                var message = new MessageAsJson { Message = "addWordError" };
                var json = JsonConvert.SerializeObject(message);
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(json); 
                talnovik.LogHelper.WriteLog(e.Message + "\n" + e.StackTrace);
            }

        }
        /// <summary>
        /// Same flow as AddTeamRight with WordType 4.
        /// </summary>
        public void AddPerRight()
        {
            try
            {
                MessageAsJson message = new MessageAsJson();
                if (Globals.ThisAddIn.Application.ActivePresentation.Application.ActiveWindow.Selection.TextRange.Text == "" || Globals.ThisAddIn.Application.ActivePresentation.Application.ActiveWindow.Selection.TextRange.Text == null)
                {
                    message.Message = "addWordError";
                }
                else
                {
                    message.Message = "addWord";
                    message.WordType = 4;
                    message.Word = Globals.ThisAddIn.Application.ActivePresentation.Application.ActiveWindow.Selection.TextRange.Text;
                }
                var json = JsonConvert.SerializeObject(message);
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(json);
            }
            catch (Exception e)
            {
                var message = new MessageAsJson { Message = "addWordError" };
                var json = JsonConvert.SerializeObject(message);
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(json);
                talnovik.LogHelper.WriteLog(e.Message + "\n" + e.StackTrace);
            }

        }
        /// <summary>
        /// Same flow as AddTeamRight with WordType 5.
        /// </summary>
        public void AddPerError()
        {
            try
            {
                MessageAsJson message = new MessageAsJson();
                if (Globals.ThisAddIn.Application.ActivePresentation.Application.ActiveWindow.Selection.TextRange.Text == "" || Globals.ThisAddIn.Application.ActivePresentation.Application.ActiveWindow.Selection.TextRange.Text == null)
                {
                    message.Message = "addWordError";
                }
                else
                {
                    message.Message = "addWord";
                    message.WordType = 5;
                    message.Word = Globals.ThisAddIn.Application.ActivePresentation.Application.ActiveWindow.Selection.TextRange.Text;
                }
                var json = JsonConvert.SerializeObject(message);
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(json);
            }
            catch (Exception e)
            {
                var message = new MessageAsJson { Message = "addWordError" };
                var json = JsonConvert.SerializeObject(message);
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(json); 
                talnovik.LogHelper.WriteLog(e.Message + "\n" + e.StackTrace);
            }

        }
        /// <summary>
        /// Same flow as AddTeamRight with WordType 6.
        /// </summary>
        public void AddPerCertain()
        {
            try
            {

                MessageAsJson message = new MessageAsJson();
                if (Globals.ThisAddIn.Application.ActivePresentation.Application.ActiveWindow.Selection.TextRange.Text == "" || Globals.ThisAddIn.Application.ActivePresentation.Application.ActiveWindow.Selection.TextRange.Text == null)
                {
                    message.Message = "addWordError";
                }
                else
                {
                    message.Message = "addWord";
                    message.WordType = 6;
                    message.Word = Globals.ThisAddIn.Application.ActivePresentation.Application.ActiveWindow.Selection.TextRange.Text;
                }
                var json = JsonConvert.SerializeObject(message);
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(json);
            }
            catch (Exception e)
            {
                var message = new MessageAsJson { Message = "addWordError" };
                var json = JsonConvert.SerializeObject(message);
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(json); 
                talnovik.LogHelper.WriteLog(e.Message + "\n" + e.StackTrace);
            }

        }
        /// <summary>
        /// Same flow as AddTeamRight with WordType 7.
        /// </summary>
        public void AddTeamKeyWord()
        {
            try
            {

                MessageAsJson message = new MessageAsJson();
                if (Globals.ThisAddIn.Application.ActivePresentation.Application.ActiveWindow.Selection.TextRange.Text == "" || Globals.ThisAddIn.Application.ActivePresentation.Application.ActiveWindow.Selection.TextRange.Text == null)
                {
                    message.Message = "addWordError";
                }
                else
                {
                    message.Message = "addWord";
                    message.WordType = 7;
                    message.Word = Globals.ThisAddIn.Application.ActivePresentation.Application.ActiveWindow.Selection.TextRange.Text;
                }
                var json = JsonConvert.SerializeObject(message);
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(json);
            }
            catch (Exception e)
            {
                var message = new MessageAsJson { Message = "addWordError" };
                var json = JsonConvert.SerializeObject(message);
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(json); 
                talnovik.LogHelper.WriteLog(e.Message + "\n" + e.StackTrace);
            }

        }
        /// <summary>
        /// Same flow as AddTeamRight with WordType 8.
        /// </summary>
        public void AddPerKeyWord()
        {
            try
            {

                MessageAsJson message = new MessageAsJson();
                if (Globals.ThisAddIn.Application.ActivePresentation.Application.ActiveWindow.Selection.TextRange.Text == "" || Globals.ThisAddIn.Application.ActivePresentation.Application.ActiveWindow.Selection.TextRange.Text == null)
                {
                    message.Message = "addWordError";
                }
                else
                {
                    message.Message = "addWord";
                    message.WordType = 8;
                    message.Word = Globals.ThisAddIn.Application.ActivePresentation.Application.ActiveWindow.Selection.TextRange.Text;
                }
                var json = JsonConvert.SerializeObject(message);
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(json);
            }
            catch (Exception e)
            {
                var message = new MessageAsJson { Message = "addWordError" };
                var json = JsonConvert.SerializeObject(message);
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(json); 
                talnovik.LogHelper.WriteLog(e.Message + "\n" + e.StackTrace);
            }

        }
        /// <summary>
        /// Posts "openWeb" to the page; the string overload below instead opens a link in the
        /// system.
        /// </summary>
        public void OpenWeb()
        {
            try
            {
                var message = new MessageAsJson { Message = "openWeb" };
                var json = JsonConvert.SerializeObject(message);
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(json);
            }
            catch (Exception e)
            {
                talnovik.LogHelper.WriteLog(e.Message + "\n" + e.StackTrace);
            }
        }
        /// <summary>
        /// Posts "openTeamWeb" to the page.
        /// </summary>
        public void OpenTeamWeb()
        {
            try
            {
                var message = new MessageAsJson { Message = "openTeamWeb" };
                var json = JsonConvert.SerializeObject(message);
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(json);
            }
            catch (Exception e)
            {
                talnovik.LogHelper.WriteLog(e.Message + "\n" + e.StackTrace);
            }
        }
        /// <summary>
        /// ShowDialog blocks until the form closes, so the previous contact form is not disposed
        /// here and contact keeps referring to the last one shown.
        /// </summary>
        public void NewContact()
        {
            contact = new ContactUs();
            contact.ShowDialog();

        }
        /// <summary>
        /// Closes the contact form if one was created; does nothing when contact is null.
        /// </summary>
        public void CloseContact()
        {
            contact?.Close();
        }
        /// <summary>
        /// Disposes the modeless windows and both description forms and resets panelIndex; the
        /// contact and limit forms are left as they are.
        /// </summary>
        public void CloseForm()
        {
            personalDic?.Dispose();
            teamDic?.Dispose();
            weChatLogin?.Dispose();
            lexicon?.Dispose();
            setting?.Dispose();

            descriptionPanel[0]?.Dispose();
            descriptionDialog[0]?.Dispose();
            panelIndex = -1;
        }
        public void OpenWeb(string url)
        {
            descriptionPanel[0]?.Dispose();
            descriptionDialog[0]?.Dispose();
            panelIndex = -1;

            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                System.Diagnostics.Process.Start(uri.AbsoluteUri);
            }
        }
        /// <summary>
        /// Replaces any description form with a new dialog; resetting panelIndex lets the next
        /// NewPanel call build a panel even for the index shown before.
        /// </summary>
        public void NewDialog()
        {
            descriptionPanel[0]?.Dispose();
            descriptionDialog[0]?.Dispose();
            var form = new DescriptionDialog();
            form.Show();
            descriptionDialog[0] = form;
            panelIndex = -1;
        }
        public void ClosePanel()
        {
            descriptionPanel[0]?.Dispose();
            descriptionDialog[0]?.Dispose();
            panelIndex = -1;
        }
        /// <summary>
        /// Disposes the previous settings window first so repeated clicks leave one open;
        /// ChangeCheckMode posts to the newest one.
        /// </summary>
        public void NewSetting()
        {
            setting?.Dispose();
            setting = new Setting();
            setting.Show();

        }

        /// <summary>
        /// Keeps one lexicon window, disposing the previous before showing a new one.
        /// </summary>
        public void NewLexicon()
        {
            lexicon?.Dispose();
            lexicon = new Lexicon();
            lexicon.Show();

        }
        /// <summary>
        /// Returns the new window's uuid as read right after Show.
        /// </summary>
        public string NewWeChatLogin(string url)
        {
            weChatLogin?.Dispose();
            weChatLogin = new WeChatLogin(url);
            weChatLogin.Show();
            return weChatLogin.uuid;
        }
        /// <summary>
        /// Keeps one team dictionary window, disposing the previous one.
        /// </summary>
        public void NewTeamDic()
        {
            teamDic?.Dispose();
            teamDic = new TeamDic();
            teamDic.Show();
        }
        /// <summary>
        /// Keeps one personal dictionary window, disposing the previous one.
        /// </summary>
        public void NewPersonalDic()
        {
            personalDic?.Dispose();
            personalDic = new PersonalDic();
            personalDic.Show();
        }
        /// <summary>
        /// Unlike the other windows the previous one is not disposed; CloseLimit closes only the
        /// most recent.
        /// </summary>
        public void NewLimit()
        {
            limit = new Limit();
            limit.Show();
        }
        public void CloseLimit()
        {
            limit?.Close();
        }

        //面板
        public void NewPanel(int index)
        {
            // A different index replaces any open form with a new panel and records the index. The
            // same index rebuilds only if the panel has been disposed, e.g. NewPanel(3) twice
            // leaves the open panel alone, but after the user closes it the second call shows a
            // new one.
            if (panelIndex != index)
            {
                panelIndex = index;
                descriptionPanel[0]?.Dispose();
                descriptionDialog[0]?.Dispose();
                var form = new DescriptionPanel();
                form.Show();
                descriptionPanel[0] = form;
                return;
            }
            else if (descriptionPanel[0].IsDisposed)
            {
                // Disposing an already disposed form has no effect, so these calls only clear the
                // dialog slot.
                descriptionPanel[0]?.Dispose();
                descriptionDialog[0]?.Dispose();
                var form = new DescriptionPanel();
                form.Show();
                descriptionPanel[0] = form;
            }


        }
        //高级校对
        public void SetAdvancedProofreading(int index)
        {
            // Posts "SetAdvancedProofreading" with index in Index to the current page.
            try
            {
                var message = new MessageAsJson { Message = "SetAdvancedProofreading", Index = index };
                var json = JsonConvert.SerializeObject(message);
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(json);
            }
            catch (Exception e)
            {
                talnovik.LogHelper.WriteLog(e.Message + "\n" + e.StackTrace);
            }
        }
        //改变校对方式
        public void ChangeCheckMode(int index)
        {
            // Serializes once and sends the same JSON, with index in Index, to the pane and then
            // the settings window.
            try
            {
                var message = new MessageAsJson { Message = "ChangeCheckMode", Index = index };
                var json = JsonConvert.SerializeObject(message);
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(json);
                // The pane is posted to first and the settings window second, so the pane still
                // receives the mode when setting is null and this second call throws and is logged.
                setting.webView21.CoreWebView2.PostWebMessageAsJson(json);
            }
            catch (Exception e)
            {
                talnovik.LogHelper.WriteLog(e.Message + "\n" + e.StackTrace);
            }
        }
        /// <summary>
        /// Shows only the current pane; the ribbon toggles are updated on the next window
        /// activation.
        /// </summary>
        public void ViewOn()
        {

            myCustomTaskPane.Visible = true;
        }
        /// <summary>
        /// Hides only the current pane; the saved state is updated at the next deactivation.
        /// </summary>
        public void ViewOff()
        {

            myCustomTaskPane.Visible = false;
        }
        #region VSTO 设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InternalStartup()
        {
            // Runs from FinishInitialization before OnStartup, so the startup handler is attached
            // in time to fire.
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
        }

        #endregion

    }
}
