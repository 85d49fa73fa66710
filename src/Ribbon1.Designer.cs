namespace talnovik
{
    partial class Ribbon1 : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        private System.ComponentModel.IContainer components = null;

        public Ribbon1()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ribbon1));
            this.tab1 = this.Factory.CreateRibbonTab();
            this.group1 = this.Factory.CreateRibbonGroup();
            this.group2 = this.Factory.CreateRibbonGroup();
            this.group3 = this.Factory.CreateRibbonGroup();
            this.group8 = this.Factory.CreateRibbonGroup();
            this.group4 = this.Factory.CreateRibbonGroup();
            this.group7 = this.Factory.CreateRibbonGroup();
            this.group5 = this.Factory.CreateRibbonGroup();
            this.group6 = this.Factory.CreateRibbonGroup();
            this.group9 = this.Factory.CreateRibbonGroup();
            this.button_update = this.Factory.CreateRibbonButton();
            this.button_check = this.Factory.CreateRibbonButton();
            this.button_checkPage = this.Factory.CreateRibbonButton();
            this.button_settings = this.Factory.CreateRibbonButton();
            this.button_ai = this.Factory.CreateRibbonButton();
            this.button_viewOn = this.Factory.CreateRibbonButton();
            this.button_viewOff = this.Factory.CreateRibbonButton();
            this.button_clear = this.Factory.CreateRibbonButton();
            this.button_perDic = this.Factory.CreateRibbonButton();
            this.button_teamDic = this.Factory.CreateRibbonButton();
            this.menu_add = this.Factory.CreateRibbonMenu();
            this.button_teamRight = this.Factory.CreateRibbonButton();
            this.button_teamError = this.Factory.CreateRibbonButton();
            this.button_teamCertain = this.Factory.CreateRibbonButton();
            this.button_teamKeyWord = this.Factory.CreateRibbonButton();
            this.button_perRight = this.Factory.CreateRibbonButton();
            this.button_perError = this.Factory.CreateRibbonButton();
            this.button_perCertain = this.Factory.CreateRibbonButton();
            this.button_perKeyWord = this.Factory.CreateRibbonButton();
            this.button_compare = this.Factory.CreateRibbonButton();
            this.button_image = this.Factory.CreateRibbonButton();
            this.button_pdf = this.Factory.CreateRibbonButton();
            this.button_aboutUs = this.Factory.CreateRibbonButton();
            this.button_Web = this.Factory.CreateRibbonButton();
            this.button_contactUs = this.Factory.CreateRibbonButton();
            this.button_highSpeed = this.Factory.CreateRibbonButton();
            this.button_dicName = this.Factory.CreateRibbonButton();
            this.button_teamName = this.Factory.CreateRibbonButton();
            this.button_login = this.Factory.CreateRibbonButton();
            this.button_logout = this.Factory.CreateRibbonButton();
            this.button_notice = this.Factory.CreateRibbonButton();
            this.button_message = this.Factory.CreateRibbonButton();
            this.tab1.SuspendLayout();
            this.group1.SuspendLayout();
            this.group2.SuspendLayout();
            this.group3.SuspendLayout();
            this.group8.SuspendLayout();
            this.group4.SuspendLayout();
            this.group7.SuspendLayout();
            this.group5.SuspendLayout();
            this.group6.SuspendLayout();
            this.group9.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab1
            // 
            this.tab1.Groups.Add(this.group1);
            this.tab1.Groups.Add(this.group9);
            this.tab1.Groups.Add(this.group2);
            this.tab1.Groups.Add(this.group3);
            this.tab1.Groups.Add(this.group8);
            this.tab1.Groups.Add(this.group4);
            this.tab1.Groups.Add(this.group7);
            this.tab1.Groups.Add(this.group5);
            this.tab1.Groups.Add(this.group6);
            this.tab1.Label = "爱校对PPT";
            this.tab1.Name = "tab1";
            // 
            // group1
            // 
            this.group1.Items.Add(this.button_update);
            this.group1.Items.Add(this.button_check);
            this.group1.Items.Add(this.button_checkPage);
            this.group1.Items.Add(this.button_settings);
            this.group1.Name = "group1";
            // 
            // group2
            // 
            this.group2.Items.Add(this.button_viewOn);
            this.group2.Items.Add(this.button_viewOff);
            this.group2.Items.Add(this.button_clear);
            this.group2.Name = "group2";
            // 
            // group3
            // 
            this.group3.Items.Add(this.button_perDic);
            this.group3.Items.Add(this.button_teamDic);
            this.group3.Items.Add(this.menu_add);
            this.group3.Name = "group3";
            // 
            // group8
            // 
            this.group8.Items.Add(this.button_compare);
            this.group8.Items.Add(this.button_image);
            this.group8.Items.Add(this.button_pdf);
            this.group8.Name = "group8";
            // 
            // group4
            // 
            this.group4.Items.Add(this.button_aboutUs);
            this.group4.Items.Add(this.button_Web);
            this.group4.Items.Add(this.button_contactUs);
            this.group4.Name = "group4";
            // 
            // group7
            // 
            this.group7.Items.Add(this.button_highSpeed);
            this.group7.Name = "group7";
            // 
            // group5
            // 
            this.group5.Items.Add(this.button_dicName);
            this.group5.Items.Add(this.button_teamName);
            this.group5.Items.Add(this.button_login);
            this.group5.Items.Add(this.button_logout);
            this.group5.Name = "group5";
            // 
            // group6
            // 
            this.group6.Items.Add(this.button_notice);
            this.group6.Items.Add(this.button_message);
            this.group6.Name = "group6";
            // 
            // group9
            // 
            this.group9.Items.Add(this.button_ai);
            this.group9.Name = "group9";
            this.group9.Visible = false;
            // 
            // button_update
            // 
            this.button_update.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button_update.Image = global::talnovik.Properties.Resources.update;
            this.button_update.Label = "更新插件";
            this.button_update.Name = "button_update";
            this.button_update.ShowImage = true;
            this.button_update.Visible = false;
            this.button_update.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_update_Click);
            // 
            // button_check
            // 
            this.button_check.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button_check.Image = global::talnovik.Properties.Resources.check;
            this.button_check.Label = "开始校对";
            this.button_check.Name = "button_check";
            this.button_check.ShowImage = true;
            this.button_check.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_check_Click);
            // 
            // button_checkPage
            // 
            this.button_checkPage.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button_checkPage.Image = global::talnovik.Properties.Resources.checkselect;
            this.button_checkPage.Label = "单页校对";
            this.button_checkPage.Name = "button_checkPage";
            this.button_checkPage.ShowImage = true;
            this.button_checkPage.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_checkPage_Click);
            // 
            // button_settings
            // 
            this.button_settings.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button_settings.Image = global::talnovik.Properties.Resources.settings;
            this.button_settings.Label = "校对设置";
            this.button_settings.Name = "button_settings";
            this.button_settings.ShowImage = true;
            this.button_settings.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_settings_Click);
            // 
            // button_ai
            // 
            this.button_ai.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button_ai.Enabled = false;
            this.button_ai.Image = global::talnovik.Properties.Resources.AI;
            this.button_ai.Label = "智能写作";
            this.button_ai.Name = "button_ai";
            this.button_ai.ShowImage = true;
            this.button_ai.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_ai_Click);
            // 
            // button_viewOn
            // 
            this.button_viewOn.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button_viewOn.Image = global::talnovik.Properties.Resources.viewon;
            this.button_viewOn.Label = "显示界面";
            this.button_viewOn.Name = "button_viewOn";
            this.button_viewOn.ShowImage = true;
            this.button_viewOn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_viewOn_Click);
            // 
            // button_viewOff
            // 
            this.button_viewOff.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button_viewOff.Image = global::talnovik.Properties.Resources.viewoff;
            this.button_viewOff.Label = "隐藏界面";
            this.button_viewOff.Name = "button_viewOff";
            this.button_viewOff.ShowImage = true;
            this.button_viewOff.Visible = false;
            this.button_viewOff.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_viewOff_Click);
            // 
            // button_clear
            // 
            this.button_clear.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button_clear.Image = ((System.Drawing.Image)(resources.GetObject("button_clear.Image")));
            this.button_clear.Label = "清除提示";
            this.button_clear.Name = "button_clear";
            this.button_clear.ShowImage = true;
            this.button_clear.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_clear_Click);
            // 
            // button_perDic
            // 
            this.button_perDic.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button_perDic.Image = global::talnovik.Properties.Resources.personaldic;
            this.button_perDic.Label = "个人词库";
            this.button_perDic.Name = "button_perDic";
            this.button_perDic.ShowImage = true;
            this.button_perDic.Visible = false;
            this.button_perDic.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_perDic_Click);
            // 
            // button_teamDic
            // 
            this.button_teamDic.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button_teamDic.Image = global::talnovik.Properties.Resources.teamdic;
            this.button_teamDic.Label = "团队词库";
            this.button_teamDic.Name = "button_teamDic";
            this.button_teamDic.ShowImage = true;
            this.button_teamDic.Visible = false;
            this.button_teamDic.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_teamDic_Click);
            // 
            // menu_add
            // 
            this.menu_add.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.menu_add.Image = global::talnovik.Properties.Resources.add;
            this.menu_add.Items.Add(this.button_teamRight);
            this.menu_add.Items.Add(this.button_teamError);
            this.menu_add.Items.Add(this.button_teamCertain);
            this.menu_add.Items.Add(this.button_teamKeyWord);
            this.menu_add.Items.Add(this.button_perRight);
            this.menu_add.Items.Add(this.button_perError);
            this.menu_add.Items.Add(this.button_perCertain);
            this.menu_add.Items.Add(this.button_perKeyWord);
            this.menu_add.Label = "添加进词库";
            this.menu_add.Name = "menu_add";
            this.menu_add.ShowImage = true;
            this.menu_add.Visible = false;
            // 
            // button_teamRight
            // 
            this.button_teamRight.Image = global::talnovik.Properties.Resources.rightword;
            this.button_teamRight.Label = "正词（共享词库）";
            this.button_teamRight.Name = "button_teamRight";
            this.button_teamRight.ShowImage = true;
            this.button_teamRight.Visible = false;
            this.button_teamRight.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_teamRight_Click);
            // 
            // button_teamError
            // 
            this.button_teamError.Image = global::talnovik.Properties.Resources.errorword;
            this.button_teamError.Label = "错词（共享词库）";
            this.button_teamError.Name = "button_teamError";
            this.button_teamError.ShowImage = true;
            this.button_teamError.Visible = false;
            this.button_teamError.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_teamError_Click);
            // 
            // button_teamCertain
            // 
            this.button_teamCertain.Image = ((System.Drawing.Image)(resources.GetObject("button_teamCertain.Image")));
            this.button_teamCertain.Label = "敏感词（共享词库）";
            this.button_teamCertain.Name = "button_teamCertain";
            this.button_teamCertain.ShowImage = true;
            this.button_teamCertain.Visible = false;
            this.button_teamCertain.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_teamCertain_Click);
            // 
            // button_teamKeyWord
            // 
            this.button_teamKeyWord.Image = global::talnovik.Properties.Resources.keyWord;
            this.button_teamKeyWord.Label = "重点词（共享词库）";
            this.button_teamKeyWord.Name = "button_teamKeyWord";
            this.button_teamKeyWord.ShowImage = true;
            this.button_teamKeyWord.Visible = false;
            this.button_teamKeyWord.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_teamKeyWord_Click);
            // 
            // button_perRight
            // 
            this.button_perRight.Image = global::talnovik.Properties.Resources.rightword;
            this.button_perRight.Label = "正词（个人词库）";
            this.button_perRight.Name = "button_perRight";
            this.button_perRight.ShowImage = true;
            this.button_perRight.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_perRight_Click);
            // 
            // button_perError
            // 
            this.button_perError.Image = global::talnovik.Properties.Resources.errorword;
            this.button_perError.Label = "错词（个人词库）";
            this.button_perError.Name = "button_perError";
            this.button_perError.ShowImage = true;
            this.button_perError.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_perError_Click);
            // 
            // button_perCertain
            // 
            this.button_perCertain.Image = ((System.Drawing.Image)(resources.GetObject("button_perCertain.Image")));
            this.button_perCertain.Label = "敏感词（个人词库）";
            this.button_perCertain.Name = "button_perCertain";
            this.button_perCertain.ShowImage = true;
            this.button_perCertain.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_perCertain_Click);
            // 
            // button_perKeyWord
            // 
            this.button_perKeyWord.Image = global::talnovik.Properties.Resources.keyWord;
            this.button_perKeyWord.Label = "重点词（个人词库）";
            this.button_perKeyWord.Name = "button_perKeyWord";
            this.button_perKeyWord.ShowImage = true;
            this.button_perKeyWord.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_perKeyWord_Click);
            // 
            // button_compare
            // 
            this.button_compare.Image = global::talnovik.Properties.Resources.compare;
            this.button_compare.Label = "文档对比";
            this.button_compare.Name = "button_compare";
            this.button_compare.ShowImage = true;
            this.button_compare.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_compare_Click);
            // 
            // button_image
            // 
            this.button_image.Image = global::talnovik.Properties.Resources.image;
            this.button_image.Label = "图片校对";
            this.button_image.Name = "button_image";
            this.button_image.ShowImage = true;
            this.button_image.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_image_Click);
            // 
            // button_pdf
            // 
            this.button_pdf.Image = global::talnovik.Properties.Resources.pdf;
            this.button_pdf.Label = "PDF校对";
            this.button_pdf.Name = "button_pdf";
            this.button_pdf.ShowImage = true;
            this.button_pdf.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_pdf_Click);
            // 
            // button_aboutUs
            // 
            this.button_aboutUs.Image = global::talnovik.Properties.Resources.aboutus;
            this.button_aboutUs.Label = "关于我们";
            this.button_aboutUs.Name = "button_aboutUs";
            this.button_aboutUs.ShowImage = true;
            this.button_aboutUs.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_aboutUs_Click);
            // 
            // button_Web
            // 
            this.button_Web.Image = global::talnovik.Properties.Resources.logo;
            this.button_Web.Label = "官方网站";
            this.button_Web.Name = "button_Web";
            this.button_Web.ShowImage = true;
            this.button_Web.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_Web_Click);
            // 
            // button_contactUs
            // 
            this.button_contactUs.Image = global::talnovik.Properties.Resources.contactus;
            this.button_contactUs.Label = "留言反馈";
            this.button_contactUs.Name = "button_contactUs";
            this.button_contactUs.ShowImage = true;
            this.button_contactUs.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_contactUs_Click);
            // 
            // button_highSpeed
            // 
            this.button_highSpeed.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button_highSpeed.Image = ((System.Drawing.Image)(resources.GetObject("button_highSpeed.Image")));
            this.button_highSpeed.Label = "高速通道";
            this.button_highSpeed.Name = "button_highSpeed";
            this.button_highSpeed.ShowImage = true;
            this.button_highSpeed.SuperTip = "登录用户：每天高速通道体验字数为1000\r\n政企用户：不限制高速通道使用字数";
            this.button_highSpeed.Visible = false;
            this.button_highSpeed.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_highSpeed_Click);
            // 
            // button_dicName
            // 
            this.button_dicName.Image = global::talnovik.Properties.Resources.dic;
            this.button_dicName.Label = "暂无词典";
            this.button_dicName.Name = "button_dicName";
            this.button_dicName.ShowImage = true;
            this.button_dicName.Visible = false;
            this.button_dicName.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_dicName_Click);
            // 
            // button_teamName
            // 
            this.button_teamName.Image = ((System.Drawing.Image)(resources.GetObject("button_teamName.Image")));
            this.button_teamName.Label = "暂无团队";
            this.button_teamName.Name = "button_teamName";
            this.button_teamName.ShowImage = true;
            this.button_teamName.Visible = false;
            this.button_teamName.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_teamName_Click);
            // 
            // button_login
            // 
            this.button_login.Image = ((System.Drawing.Image)(resources.GetObject("button_login.Image")));
            this.button_login.Label = "用户登录";
            this.button_login.Name = "button_login";
            this.button_login.ShowImage = true;
            this.button_login.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_login_Click);
            // 
            // button_logout
            // 
            this.button_logout.Image = ((System.Drawing.Image)(resources.GetObject("button_logout.Image")));
            this.button_logout.Label = "退出登录";
            this.button_logout.Name = "button_logout";
            this.button_logout.ShowImage = true;
            this.button_logout.Visible = false;
            this.button_logout.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_logout_Click);
            // 
            // button_notice
            // 
            this.button_notice.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button_notice.Image = global::talnovik.Properties.Resources.noticeUnread;
            this.button_notice.Label = "公告\n";
            this.button_notice.Name = "button_notice";
            this.button_notice.ShowImage = true;
            this.button_notice.Visible = false;
            this.button_notice.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_notice_Click);
            // 
            // button_message
            // 
            this.button_message.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button_message.Image = global::talnovik.Properties.Resources.messageUnread;
            this.button_message.Label = "消息\n";
            this.button_message.Name = "button_message";
            this.button_message.ShowImage = true;
            this.button_message.Visible = false;
            this.button_message.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button_message_Click);
            // 
            // Ribbon1
            // 
            this.Name = "Ribbon1";
            this.RibbonType = "Microsoft.PowerPoint.Presentation";
            this.Tabs.Add(this.tab1);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.Ribbon1_Load);
            this.tab1.ResumeLayout(false);
            this.tab1.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.group2.ResumeLayout(false);
            this.group2.PerformLayout();
            this.group3.ResumeLayout(false);
            this.group3.PerformLayout();
            this.group8.ResumeLayout(false);
            this.group8.PerformLayout();
            this.group4.ResumeLayout(false);
            this.group4.PerformLayout();
            this.group7.ResumeLayout(false);
            this.group7.PerformLayout();
            this.group5.ResumeLayout(false);
            this.group5.PerformLayout();
            this.group6.ResumeLayout(false);
            this.group6.PerformLayout();
            this.group9.ResumeLayout(false);
            this.group9.PerformLayout();
            this.ResumeLayout(false);
        }

        internal Microsoft.Office.Tools.Ribbon.RibbonTab tab1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group2;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group3;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group4;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group5;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group7;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group6;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group8;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group9;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_update;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_check;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_checkPage;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_settings;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_ai;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_viewOn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_viewOff;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_clear;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_perDic;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_teamDic;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menu_add;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_teamRight;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_teamError;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_teamCertain;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_teamKeyWord;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_perRight;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_perError;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_perCertain;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_perKeyWord;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_compare;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_image;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_pdf;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_aboutUs;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_Web;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_contactUs;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_highSpeed;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_dicName;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_teamName;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_login;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_logout;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_notice;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button_message;
    }

    partial class ThisRibbonCollection
    {
        internal Ribbon1 Ribbon1
        {
            get { return this.GetRibbon<Ribbon1>(); }
        }
    }
}
