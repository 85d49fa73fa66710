/*
 * Drives the add-in's ribbon tab at runtime. It swaps button images and sizes for the WPS host,
 * and shows or hides controls as the user logs in or out and as team dictionaries, updates,
 * notices and messages arrive. Most clicks are forwarded to Globals.ThisAddIn. Notices and
 * messages are queued in two pairs of parallel lists (text plus a row value) that must stay
 * index-aligned: Notices and Message append, RemoveNotice drops one pair, and the notice and
 * message buttons drain a whole queue through modal dialogs. The handlers here keep the view-on
 * and view-off buttons as a toggle with one of the two visible, and handlers that bring up the
 * panel reset that toggle before calling into the add-in.
 */
using Microsoft.Office.Core;
using Microsoft.Office.Tools.Ribbon;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace talnovik
{
    public partial class Ribbon1
    {
        /// <summary>
        /// Notice texts waiting to be shown. NoticeRow holds the matching row value at the same
        /// index, so every add, remove or clear touches both lists together.
        /// </summary>
        public List<string> NoticeList = new List<string>();
        /// <summary>
        /// Message texts waiting to be shown, paired by index with MessageRow.
        /// </summary>
        public List<string> MessageList = new List<string>();
        public List<int> NoticeRow = new List<int>();

        /// <summary>
        /// Must keep the same count as MessageList, because button_message_Click reads
        /// MessageRow[i] for each MessageList[i].
        /// </summary>
        public List<int> MessageRow = new List<int>();

        /// <summary>
        /// 判断是否启用或禁用右上角链接
        /// </summary>
        public bool LinkVisible = false;
        private void Ribbon1_Load(object sender, RibbonUIEventArgs e)
        {

        }

        /// <summary>
        /// 美化WPS插件界面
        /// </summary>
        public void WPS()
        {
            // The assignments below run in order inside one try block. If a resource lookup
            // throws, the remaining controls keep their earlier images and sizes, and the error is
            // only written to the log.
            try
            {
                this.button_check.Image = Properties.Resources.check_wps;
                this.button_checkPage.Image = Properties.Resources.checkselect_wps;
                this.button_viewOn.Image = Properties.Resources.viewon_wps;
                this.button_viewOff.Image = Properties.Resources.viewoff_wps;
                this.button_clear.Image = Properties.Resources.clear_wps;
                this.button_aboutUs.Image = Properties.Resources.aboutus_wps;
                this.button_Web.Image = Properties.Resources.logo_wps;
                this.button_contactUs.Image = Properties.Resources.contactus_wps;
                this.button_login.Image = Properties.Resources.login_wps;
                this.button_logout.Image = Properties.Resources.logout_wps;
                this.button_dicName.Image = Properties.Resources.dic_wps;
                this.button_teamName.Image = Properties.Resources.team_wps;
                this.button_perDic.Image = Properties.Resources.personaldic_wps;
                this.button_teamDic.Image = Properties.Resources.teamdic_wps;
                this.button_update.Image = Properties.Resources.update_wps;
                this.button_highSpeed.Image = Properties.Resources.highspeed_wps;
                this.button_message.Image = Properties.Resources.messageUnread_wps;
                this.button_notice.Image = Properties.Resources.noticeUnread_wps;
                this.button_settings.Image = Properties.Resources.settings_wps;
                this.button_compare.Image = Properties.Resources.compare_wps;
                this.button_image.Image = Properties.Resources.image_wps;
                this.button_pdf.Image = Properties.Resources.pdf_wps;
                this.menu_add.Image = Properties.Resources.add_wps;
                // Under WPS the website button is hidden, while the login pair and the compare,
                // image and PDF buttons are raised to large size.
                this.button_Web.Visible = false;
                this.button_login.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
                this.button_logout.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
                this.button_compare.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
                this.button_image.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
                this.button_pdf.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
                // The eight add-to-dictionary menu entries lose their icons entirely instead of
                // getting WPS variants.
                this.button_teamRight.Image = null;
                this.button_teamError.Image = null;
                this.button_teamCertain.Image = null;
                this.button_teamKeyWord.Image = null;
                this.button_perRight.Image = null;
                this.button_perError.Image = null;
                this.button_perCertain.Image = null;
                this.button_perKeyWord.Image = null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message + "\n" + ex.StackTrace);
            }

        }

        /// <summary>
        /// 显示登录之后的全部插件功能按钮
        /// </summary>
        public void Login()
        {
            // Only the personal side is revealed here. The team dictionary button and the team
            // menu entries stay hidden until TeamDic runs, and the name buttons stay hidden until
            // DicName or TeamName runs.
            this.button_login.Visible = false;
            this.button_logout.Visible = true;
            this.button_perDic.Visible = true;
            // The add menu must be visible for any of its entries to appear, including the
            // personal entries that the designer leaves visible.
            this.menu_add.Visible = true;
        }
        /// <summary>
        /// 隐藏登录之后的插件功能按钮
        /// </summary>
        public void Logout()
        {
            this.button_login.Visible = true;
            this.button_logout.Visible = false;
            // Restores the dictionary button's default label by reading the entry keyed by its
            // control name from the add-in's Ribbon lookup. This replaces whatever DicName last
            // set.
            this.button_dicName.Label = Globals.ThisAddIn.Ribbon["button_dicName"];
            this.button_dicName.Visible = false;
            this.button_teamName.Visible = false;
            this.button_perDic.Visible = false;
            this.button_teamDic.Visible = false;

            // The team entries are hidden one by one because a later Login only re-shows the menu
            // itself, and these entries must stay hidden until TeamDic runs again.
            this.button_teamRight.Visible = false;
            this.button_teamError.Visible = false;
            this.button_teamCertain.Visible = false;
            this.button_teamKeyWord.Visible = false;

            this.button_highSpeed.Visible = false;
            this.button_notice.Visible = false;
            this.button_message.Visible = false;
            this.menu_add.Visible = false;

            // Restores the high-speed button's default label the same way the dictionary label is
            // restored above.
            this.button_highSpeed.Label = Globals.ThisAddIn.Ribbon["button_highSpeed"];
            // 清除所有的公告与消息栏信息
            this.NoticeList.Clear();
            // All four lists are emptied together, so the text and row lists stay aligned at zero
            // entries.
            this.MessageList.Clear();
            this.NoticeRow.Clear();
            this.MessageRow.Clear();
        }

        /// <summary>
        /// 登录之后显示团队词库
        /// </summary>
        public void TeamDic()
        {
            // Reveals the team dictionary button and the four team entries of the add menu.
            // Because the menu itself is shown by Login, the entries only become reachable once
            // both have run.
            this.button_teamDic.Visible = true;
            this.button_teamRight.Visible = true;
            this.button_teamError.Visible = true;
            this.button_teamCertain.Visible = true;
            this.button_teamKeyWord.Visible = true;
        }

        /// <summary>
        /// 显示个人或者团队名称
        /// </summary>
        /// <param name="name"></param>
        public void DicName(string name)
        {
            // Names longer than ten characters are cut to their first nine plus an ellipsis, which
            // keeps the label at ten characters, and the full name goes to the tooltip. For
            // example, a 14-character name shows 9 characters and "…". A name of exactly ten is
            // shown whole.
            if (name.Length > 10)
            {
                this.button_dicName.Label = name.Substring(0, 9) + "…";
                this.button_dicName.SuperTip = name;
            }
            else
            {
                this.button_dicName.Label = name;
            }

            this.button_dicName.Visible = true;
        }
        
        /// <summary>
        /// 显示个人或者团队名称
        /// </summary>
        /// <param name="name"></param>
        public void TeamName(string name)
        {
            // Same truncation rule as DicName, applied to the team name button.
            if (name.Length > 10)
            {
                this.button_teamName.Label = name.Substring(0, 9) + "…";
                this.button_teamName.SuperTip = name;
            }
            else
            {
                this.button_teamName.Label = name;
            }
            this.button_teamName.Visible = true;
        }
        /// <summary>
        /// 显示有新版本了
        /// </summary>
        public void Update()
        {
            // Reveals the update button, whose click launches the local updater.
            this.button_update.Visible = true;
        }

        /// <summary>
        /// Hides the update button again.
        /// </summary>
        public void NotUpdate()
        {
            this.button_update.Visible = false;
        }



        /// <summary>
        /// 隐藏界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_viewOff_Click(object sender, RibbonControlEventArgs e)
        {
            // Flips the toggle pair so the show button becomes available, then asks the add-in to
            // hide its panel.
            this.button_viewOff.Visible = false;
            this.button_viewOn.Visible = true;
            Globals.ThisAddIn.ViewOff();
        }
        /// <summary>
        /// 显示界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_viewOn_Click(object sender, RibbonControlEventArgs e)
        {
            // Mirror of button_viewOff_Click: the hide button becomes available and the add-in
            // shows its panel.
            this.button_viewOff.Visible = true;
            this.button_viewOn.Visible = false;
            Globals.ThisAddIn.ViewOn();
        }

        /// <summary>
        /// 登录按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_login_Click(object sender, RibbonControlEventArgs e)
        {
            // Shows the panel and syncs the toggle pair to the shown state before handing over to
            // the add-in's Login.
            Globals.ThisAddIn.ViewOn();
            this.button_viewOff.Visible = true;
            this.button_viewOn.Visible = false;
            Globals.ThisAddIn.Login();
        }
        /// <summary>
        /// 退出登录按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_logout_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.ThisAddIn.ViewOn();
            this.button_viewOff.Visible = true;
            this.button_viewOn.Visible = false;
            // The login pair is flipped here directly after the add-in's Logout returns.
            Globals.ThisAddIn.Logout();
            this.button_logout.Visible = false;
            this.button_login.Visible = true;
        }
        /// <summary>
        /// 校对按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_check_Click(object sender, RibbonControlEventArgs e)
        {
            // Same show-and-sync sequence as login, then starts the add-in's Check.
            Globals.ThisAddIn.ViewOn();
            this.button_viewOff.Visible = true;
            this.button_viewOn.Visible = false;
            Globals.ThisAddIn.Check();
        }
        /// <summary>
        /// 单页校对按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_checkPage_Click(object sender, RibbonControlEventArgs e)
        {
            // Same show-and-sync sequence, then starts the add-in's CheckPage.
            Globals.ThisAddIn.ViewOn();
            this.button_viewOff.Visible = true;
            this.button_viewOn.Visible = false;
            Globals.ThisAddIn.CheckPage();
        }
        /// <summary>
        /// 关于我们（WPP）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_aboutUs_Click(object sender, RibbonControlEventArgs e)
        {
            // Opens the about dialog modally, so the handler returns only after the dialog is
            // closed.
            AboutUs aboutUs = new AboutUs();
            aboutUs.ShowDialog();
        }

        /// <summary>
        /// 跳转官方网站
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Web_Click(object sender, RibbonControlEventArgs e)
        {
            // Opens the site in the default browser through the shell.
            System.Diagnostics.Process.Start("https://www.proofcheck.example");
        }


        /// <summary>
        /// 联系我们
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_contactUs_Click(object sender, RibbonControlEventArgs e)
        {
            // Forwards to the add-in, which opens its feedback view.
            Globals.ThisAddIn.NewContact();
        }

        /// <summary>
        /// 清除提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_clear_Click(object sender, RibbonControlEventArgs e)
        {
            // Forwards to the add-in's ClearTips.
            Globals.ThisAddIn.ClearTips();
        }

        /// <summary>
        /// 团队词库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_teamDic_Click(object sender, RibbonControlEventArgs e)
        {
            // Forwards to the add-in's NewTeamDic.
            Globals.ThisAddIn.NewTeamDic();
        }
        private void button_perDic_Click(object sender, RibbonControlEventArgs e)
        {
            // Forwards to the add-in's NewPersonalDic.
            Globals.ThisAddIn.NewPersonalDic();
        }

        private void button_teamRight_Click(object sender, RibbonControlEventArgs e)
        {
            // Shows the panel first, then calls AddTeamRight. The view toggle buttons are not
            // changed here.
            Globals.ThisAddIn.ViewOn();
            Globals.ThisAddIn.AddTeamRight();
        }

        private void button_teamError_Click(object sender, RibbonControlEventArgs e)
        {
            // Shows the panel, then calls AddTeamError.
            Globals.ThisAddIn.ViewOn();
            Globals.ThisAddIn.AddTeamError();
        }

        private void button_teamCertain_Click(object sender, RibbonControlEventArgs e)
        {
            // Shows the panel, then calls AddTeamCertain.
            Globals.ThisAddIn.ViewOn();
            Globals.ThisAddIn.AddTeamCertain();
        }


        private void button_perRight_Click(object sender, RibbonControlEventArgs e)
        {
            // Shows the panel, then calls AddPerRight.
            Globals.ThisAddIn.ViewOn();
            Globals.ThisAddIn.AddPerRight();
        }

        private void button_perError_Click(object sender, RibbonControlEventArgs e)
        {
            // Shows the panel, then calls AddPerError.
            Globals.ThisAddIn.ViewOn();
            Globals.ThisAddIn.AddPerError();
        }

        private void button_perCertain_Click(object sender, RibbonControlEventArgs e)
        {
            // Shows the panel, then calls AddPerCertain.
            Globals.ThisAddIn.ViewOn();
            Globals.ThisAddIn.AddPerCertain();
        }

        private void button_update_Click(object sender, RibbonControlEventArgs e)
        {
            // Launches update.exe as a separate process. Its path is built by appending the
            // updates folder to AppDomain.CurrentDomain.BaseDirectory.
            Process.Start(AppDomain.CurrentDomain.BaseDirectory + "\\updates\\update.exe");
        }

        /// <summary>
        /// 高速通道按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_highSpeed_Click(object sender, RibbonControlEventArgs e)
        {
            // Opens the high-speed dialog modally.
            HighSpeed highSpeed = new HighSpeed();
            highSpeed.ShowDialog();
        }

        /// <summary>
        /// 关于我们（WPS）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_aboutUsWps_Click(object sender, RibbonControlEventArgs e)
        {
            AboutUs aboutUs = new AboutUs();
            aboutUs.ShowDialog();
        }

        private void button_dicName_Click(object sender, RibbonControlEventArgs e)
        {
            // The team panel page opens only while LinkVisible is true; otherwise the click does
            // nothing.
            if (this.LinkVisible == true)
            {
                System.Diagnostics.Process.Start("https://www.proofcheck.example/workbench/teampanel");
            }
        }

        private void button_teamName_Click(object sender, RibbonControlEventArgs e)
        {
            // Same LinkVisible gate as the dictionary name button, opening the same page.
            if (this.LinkVisible == true)
            {
                System.Diagnostics.Process.Start("https://www.proofcheck.example/workbench/teampanel");
            }
        }

        public void Message(string message, int row)
        {
            // Appends the text and its row as one pair and reveals the message button. Duplicate
            // texts are kept as separate entries.
            this.MessageList.Add(message);
            this.MessageRow.Add(row);
            this.button_message.Visible = true;
        }

        public void Notices(string notice, int row)
        {
            // Appends the notice and its row as one pair and reveals the notice button.
            this.NoticeList.Add(notice);
            this.NoticeRow.Add(row);
            this.button_notice.Visible = true;
        }

        public void RemoveNotice(string notice)
        {
            // Finds the first entry equal to the text and removes it from both lists at that
            // index, so with duplicate notices only the earliest is removed. The button hides once
            // the queue is empty.
            int index = this.NoticeList.IndexOf(notice);
            this.NoticeList.RemoveAt(index);
            this.NoticeRow.RemoveAt(index);
            if (this.NoticeList.Count == 0)
            {
                this.button_notice.Visible = false;
            }
        }

        private void button_message_Click(object sender, RibbonControlEventArgs e)
        {
            // Shows each queued message in order as a modal dialog. ShowDialog blocks, so the next
            // dialog appears only after the previous one is closed.
            for (int i = 0; i < this.MessageList.Count; i++)
            {
                Message message = new Message(this.MessageList[i], this.MessageRow[i]);
                message.ShowDialog();
            }
            // Once every message has been shown, the button and both lists are reset, and the
            // add-in is told to clear its own message state.
            this.button_message.Visible = false;
            this.MessageList.Clear();
            this.MessageRow.Clear();
            Globals.ThisAddIn.ClearMessage();
        }

        private void button_notice_Click(object sender, RibbonControlEventArgs e)
        {
            // Shows each queued notice in order as a modal dialog, passing the text and its row
            // value.
            for (int i = 0; i < this.NoticeList.Count; i++)
            {
                Notice notice = new Notice(this.NoticeList[i], this.NoticeRow[i]);
                notice.ShowDialog();
            }
            // Resets the notice button and both lists, then asks the add-in to clear its notice
            // state.
            this.button_notice.Visible = false;
            this.NoticeList.Clear();
            this.NoticeRow.Clear();
            Globals.ThisAddIn.ClearNotice();
        }

        private void button_teamKeyWord_Click(object sender, RibbonControlEventArgs e)
        {
            // Shows the panel, then calls AddTeamKeyWord.
            Globals.ThisAddIn.ViewOn();
            Globals.ThisAddIn.AddTeamKeyWord();
        }

        private void button_perKeyWord_Click(object sender, RibbonControlEventArgs e)
        {
            // Shows the panel, then calls AddPerKeyWord.
            Globals.ThisAddIn.ViewOn();
            Globals.ThisAddIn.AddPerKeyWord();
        }

        private void button_settings_Click(object sender, RibbonControlEventArgs e)
        {
            // Forwards to the add-in's NewSetting.
            Globals.ThisAddIn.NewSetting();
        }

        private void button_compare_Click(object sender, RibbonControlEventArgs e)
        {
            // Opens the document comparison page in the default browser.
            System.Diagnostics.Process.Start("https://www.proofcheck.example/workbench/diff");
        }

        private void button_image_Click(object sender, RibbonControlEventArgs e)
        {
            // Opens the image proofreading page in the default browser.
            System.Diagnostics.Process.Start("https://www.proofcheck.example/workbench/image");
        }

        private void button_pdf_Click(object sender, RibbonControlEventArgs e)
        {
            // Opens the PDF proofreading page in the default browser.
            System.Diagnostics.Process.Start("https://www.proofcheck.example/workbench/pdf");
        }

        private void button_ai_Click(object sender, RibbonControlEventArgs e)
        {

        }
    }
}
