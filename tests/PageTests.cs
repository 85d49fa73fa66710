/*
 * Checks the add-in end to end by running it in the test host on a two-slide deck with a list of
 * commands and matching the printed output. As the first test's answers show, slide 1 holds a text
 * shape reading "Hello wrold, Wrold wrold", a 2×2 table and a second text shape, and slide 2 holds
 * a chart titled "Sales", a two-item group and a two-node SmartArt. In the output a line starting
 * "= " is a call's result and "! " an exception, while the selection, ribbon, panes, forms and
 * slides commands print state lines. The FindWord calls record a word under the numeric index in
 * their first argument, which SelectWord, ReplaceWord, DeleteWord and IgnoreWord then use.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static talnovik.Tests.PowerPoint;

namespace talnovik.Tests
{
    /// <summary>Jobs 15 to 24: the page's calls on the bridge and the add-in's public calls.</summary>
    public class PageTests
    {
        /// <summary>
        /// Every label key that SetRibbon is given; SetRibbon below maps each one to its own text,
        /// so the ribbon printout shows which key labelled which control.
        /// </summary>
        private static readonly string[] LabelKeys =
        {
            "tab1", "button_aboutUs", "button_check", "button_checkPage", "button_clear", "button_compare", "button_contactUs",
            "button_dicName", "button_highSpeed", "button_lowSpeed", "button_image", "button_login", "button_logout", "button_message",
            "button_notice", "button_pdf", "button_perCertain", "button_perDic", "button_perError", "button_perKeyWord", "button_perRight",
            "button_settings", "button_teamCertain", "button_teamDic", "button_teamError", "button_teamKeyWord", "button_teamName",
            "button_teamRight", "button_update", "button_viewOff", "button_viewOn", "button_Web", "menu_add", "highspeedTip6", "highspeedTip7",
        };

        /// <summary>
        /// Builds the SetRibbon command with a JSON object in single quotes: tab1 gets the title
        /// and every other key "L_" plus its name, e.g. "button_check" becomes "L_button_check", so
        /// each printed label names its key.
        /// </summary>
        private static string SetRibbon(string title)
        {
            return "call SetRibbon '{" + string.Join(",", LabelKeys.Select(k => "\"" + k + "\":\"" + (k == "tab1" ? title : "L_" + k) + "\"")) + "}'";
        }

        [Fact]
        public void ReadDeck_CountsTypesAndTexts()
        {
            // SlideIndex answers 1, and ShapesCountPage answers 3 for the slide in view; after
            // select 1 2, ShapeRangeCount 1 1 answers 1.
            string output = Run(DeckFile(), "call SlidesCount", "call SlideIndex", "call ShapesCountPage", "call ShapesCount 2", "select 1 2",
                "call ShapeRangeCount 1 1", "call ShapeType 1 1", "call ShapeType 1 2", "call ShapeType 1 3", "call ShapeType 2 1",
                "call ShapeType 2 2", "call ShapeType 2 3", "call SmartArtCount 2 3", "call SmartArtText 2 3 2", "call TableRowsCount 1 2",
                "call TableColumnsCount 1 2", "call TableText 1 2 2 1", "call GroupCount 2 2", "call GroupText 2 2 1", "call ChartText 2 1",
                "call ShapeText 1 1", "call ShapeText 2 1");
            // Only the "= " lines are compared, joined with \n plus a final \n; the chart (slide
            // 2, shape 1) answers null to ShapeText, and TableText 1 2 2 1 reads cell 2, 1 as "c".
            Assert.Equal("= 2\n= 1\n= 3\n= 3\n= 1\n= Text\n= Table\n= Text\n= Chart\n= Group\n= SmartArt\n= 2\n= node wrold\n= 2\n= 2\n= c\n= 2\n= item one\n= Sales\n= Hello wrold, Wrold wrold\n= null\n",
                string.Join("\n", output.Split('\n').Where(l => l.StartsWith("= "))) + "\n");
        }

        [Fact]
        public void ShapeType_ProbesWhatTheTypeDoesNotName()
        {
            // With the --wps option the SmartArt (slide 2, shape 3) and the text shape (slide 1,
            // shape 3) must still be reported as SmartArt and Text.
            string output = Run("--wps " + DeckFile(), "call ShapeType 2 3", "call ShapeType 1 3");
            InOrder(output, "= SmartArt", "= Text");
        }

        [Fact]
        public void LocateFlaggedWords_RecordsAndSelectsThem()
        {
            // Index 1 is the first "wrold" of slide 1's text shape, 2 group item 2, 3 SmartArt
            // node 2, 4 table cell 2, 2 of shape 2 on slide 1, and 5 the chart title "Sales".
            string output = Run(DeckFile(), "call SlidesCount", "call ClearTips", "call TextFindWord 1 1 1 0 wrold", "call GroupFindWord 2 2 2 0 wrold 2",
                "call SmartArtFindWord 3 2 3 0 wrold 2", "call TableFindWord 4 1 2 0 wrold 2 2", "call ChartFindWord 5 2 1 0 Sales",
                "call SelectSlide 2", "selection", "call SelectShape 4", "selection", "call SelectWord 3", "selection", "call SelectWord 1", "selection",
                "call SelectWord 5", "call SelectWord 9");
            // SelectSlide 2 leaves no shapes selected and SelectShape 4 selects the table (shape 2
            // on slide 1); SelectWord 3 selects "wrold" at character 6 of "node wrold" and
            // SelectWord 1 at character 7 of "Hello wrold…", each answering False, while the chart
            // title 5 and the never-recorded 9 answer True.
            InOrder(output, "slide 2 | shapes  | text none", "slide 1 | shapes 2 | text none", "= False\nslide 2 | shapes 3 | text \"wrold\" at 6",
                "= False\nslide 1 | shapes 1 | text \"wrold\" at 7", "= True\n= True\n");
        }

        [Fact]
        public void TextFindWord_StepsToTheNthOccurrenceWithCase()
        {
            // The fourth argument counts matches to skip, and the search keeps case: 0 gives the
            // "wrold" at 7 of "Hello wrold, Wrold wrold", 1 skips it and, passing over "Wrold" at
            // 14, lands at 20, and "Wrold" with 0 gives 14.
            string output = Run(DeckFile(), "call SlidesCount", "call ClearTips", "call TextFindWord 1 1 1 0 wrold", "call TextFindWord 2 1 1 1 wrold",
                "call TextFindWord 3 1 1 0 Wrold", "call SelectWord 1", "selection", "call SelectWord 2", "selection", "call SelectWord 3", "selection",
                "call TextFindWord 1 1 1 0 wrold", "call ClearTips", "call TextFindWord 1 1 1 0 wrold");
            // Recording index 1 a second time before ClearTips gives an ArgumentException; after
            // ClearTips the same call returns (void).
            InOrder(output, "text \"wrold\" at 7", "text \"wrold\" at 20", "text \"Wrold\" at 14", "! ArgumentException", "= (void)\n= (void)\n");
        }

        [Fact]
        public void ActOnFlaggedWords_ChangesTheSlidesText()
        {
            // Index 1 is the last "wrold" of slide 1's text (fourth argument 1), 2 the SmartArt
            // node, 3 the table cell and 4 the group item; index 1 is replaced twice, 3 is deleted
            // twice and 4 is ignored before a replace.
            string output = Run(DeckFile(), "call SlidesCount", "call ClearTips", "call TextFindWord 1 1 1 1 wrold", "call SmartArtFindWord 2 2 3 0 wrold 2",
                "call TableFindWord 3 1 2 0 wrold 2 2", "call GroupFindWord 4 2 2 0 wrold 2", "call ReplaceWord 1 world", "call ReplaceWord 1 again",
                "call ReplaceWord 2 world", "call DeleteWord 3", "call DeleteWord 3", "call IgnoreWord 4", "call ReplaceWord 4 world", "slides");
            // The second ReplaceWord 1 leaves "world" as the first one made it, and after
            // IgnoreWord 4 the replace of 4 leaves "item wrold" unchanged.
            InOrder(output, "1.1 text: Hello wrold, Wrold world\n", "1.2 table(2,2): \n", "2.2 group(2): item wrold\n", "2.3 smartart(2): node world\n");
        }

        [Fact]
        public void RibbonState_LoginTeamAndNames()
        {
            // After Login the dictionary, team and add-menu controls must show; the DicName
            // argument has ten characters and the TeamName argument twelve.
            string output = Run(DeckFile(), SetRibbon("新校对"), "call Login", "call TeamDic", "call DicName 一二三四五六七八九十", "call TeamName 一二三四五六七八九十十一",
                "ribbon", "call Logout", "ribbon");
            // A ten-character name is shown whole, while a twelve-character one is cut to nine
            // characters plus "…" and given in full in the last column; after Logout the
            // dictionary controls hide, button_dicName takes back its SetRibbon label, login shows
            // and logout hides.
            InOrder(output, "button_perDic | L_button_perDic | True", "button_teamDic | L_button_teamDic | True", "menu_add | L_menu_add | True",
                "button_teamRight | L_button_teamRight | True", "button_dicName | 一二三四五六七八九十 | True | True | yes |  |",
                "button_teamName | 一二三四五六七八九… | True | True | yes | 一二三四五六七八九十十一 |", "button_perDic | L_button_perDic | False",
                "button_dicName | L_button_dicName | False", "button_login | L_button_login | True", "button_logout | L_button_logout | False");
        }

        [Fact]
        public void RibbonState_UpdateSpeedButtonsAndSettings()
        {
            // HighSpeedWord 5 and 0 switch button_highSpeed between the L_button_highSpeed and
            // L_button_lowSpeed labels; of Settings' seven values the fourth, "2.0.0", is the
            // version the about form then shows.
            string output = Run(DeckFile(), SetRibbon("爱校对PPT"), "call Update", "call HighSpeedWord 5", "ribbon", "call NotUpdate", "call HighSpeedWord 0",
                "call ButtonClick notclick", "ribbon", "call TeamHighSpeed", "call ButtonClick click", "call Settings false false true 2.0.0 false 500 false",
                "ribbon", "click button_aboutUs", "forms");
            // With HighSpeedWord 0 and ButtonClick notclick, button_check shows with False in its
            // next column, and button_settings and groups 3, 8 and 4 hide; after TeamHighSpeed and
            // ButtonClick click the high-speed label comes back.
            InOrder(output, "button_update | L_button_update | True", "button_highSpeed | L_button_highSpeed | True",
                "button_update | L_button_update | False", "button_check | L_button_check | True | False", "button_highSpeed | L_button_lowSpeed | True",
                "button_settings | L_button_settings | False", "group3 |  | False", "group8 |  | False", "group4 |  | False",
                "button_highSpeed | L_button_highSpeed | True", "button_login | L_button_login | True | True", "版本：2.0.0");
        }

        [Fact]
        public void RibbonState_NoticesAndMessagesQueue()
        {
            // Two notices and one message are queued; the notice button stays visible while n2 is
            // left, hides once n2 is removed, and clicking it posts clearNotice to the pane's
            // page.
            string output = Run(DeckFile(), "call Notice n1 1", "call Notice n2 1", "call Message m1 1", "call RemoveNotice n1", "ribbon",
                "call RemoveNotice n2", "ribbon", "click button_notice");
            InOrder(output, "button_notice | 公告\\n | True", "button_message | 消息\\n | True", "button_notice | 公告\\n | False",
                Post("UserControl1", "clearNotice"));
            Assert.DoesNotContain("Notice | 公告", output);
        }

        [Fact]
        public void SetRibbon_RelabelsAndRebuildsThePane()
        {
            // A second deck is opened so there are two windows, and the pane is shown in window 1
            // before SetRibbon retitles it.
            string output = Run(DeckFile(), "open " + DeckFile(), "activate 1", "click button_viewOn", SetRibbon("新校对"), "panes", "ribbon", "activate 2", "panes");
            // The pane width is read from the output rather than fixed, and the panes of both
            // windows must then have that same width.
            string width = Regex.Match(output, @"新校对 \| True \| (\d+) \| window 1").Groups[1].Value;
            // Three page loads of UserControl1 are expected; the last column of button_highSpeed
            // is rebuilt from the new L_highspeedTip6 and L_highspeedTip7 labels, and window 2
            // gets its own hidden pane with the new title.
            InOrder(output, "page UserControl1", "page UserControl1", "page UserControl1", "= (void)\n新校对 | True | " + width + " | window 1\ntab1 | 新校对 | True",
                "button_check | L_button_check |", "button_highSpeed | L_button_highSpeed | False | True | yes | L_highspeedTip61000\\nL_highspeedTip7",
                "新校对 | True | " + width + " | window 1\n新校对 | False | " + width + " | window 2\n");
            // No pane may keep the default 爱校对PPT title.
            Assert.DoesNotContain("爱校对PPT | ", output);
        }

        [Fact]
        public void SetRibbon_BadJsonKeepsTheLabels()
        {
            // A cut-off JSON text and one whose tab1 is a number both leave the default labels
            // 爱校对PPT and 开始校对 in place, and the pane stays hidden with its default title.
            string output = Run(DeckFile(), "call SetRibbon '{\"tab1\": '", "call SetRibbon '{\"tab1\": 1, \"x\": [1]}'", "panes", "ribbon");
            InOrder(output, "爱校对PPT | False", "tab1 | 爱校对PPT | True", "button_check | 开始校对 |");
        }

        [Fact]
        public void SetZoom_ScalesThePage()
        {
            // A 1920 by 1080 size must set the zoom of the pane's page to 0.985.
            Assert.Contains("zoom UserControl1: 0.985", Run(DeckFile(), "call SetZoom 1920 1080"));
        }

        [Fact]
        public void WindowsFromThePage_OpenAndClose()
        {
            // UUID opens the WeChatLogin page, NewPanel 3 is called twice, ChangeCheckMode 2 must
            // post to the Setting page, and the close calls bring the forms down step by step.
            string output = Run(DeckFile(), "call UUID https://login.example/qr", "call Setting", "call Lexicon", "call Limit", "call NewPanel 3",
                "call NewPanel 3", "call ChangeCheckMode 2", "forms", "call CloseWeChat", "call ClosePanel", "addin CloseLimit", "forms",
                "call CloseForm", "forms", "call OfficeType");
            // The uuid query value on the WeChatLogin address and the value UUID returns must be
            // the same 36-character id.
            Match uuid = Regex.Match(output, @"page WeChatLogin: https://login\.example/qr\?uuid=([0-9a-f-]{36})\n= ([0-9a-f-]{36})\n");
            Assert.Equal(uuid.Groups[1].Value, uuid.Groups[2].Value);
            // Calling NewPanel 3 twice loads the DescriptionPanel page only once.
            Assert.Single(Regex.Matches(output, "page DescriptionPanel: https://.*index=3").Cast<Match>());
            // The posted message carries Message, CheckPage, Tag, WordType and Index; CloseWeChat,
            // ClosePanel and CloseLimit leave Setting and Lexicon, CloseForm leaves only Host, and
            // OfficeType answers ppt.
            InOrder(output, "page Setting: https://", "page Lexicon: https://", "page Limit: https://",
                "\"Message\":\"ChangeCheckMode\",\"CheckPage\":0,\"Tag\":null,\"WordType\":0,\"Index\":2",
                "post Setting: {\"Message\":\"ChangeCheckMode\"",
                "Host | PowerPoint\nWeChatLogin | 微信登录\nSetting | 校对设置\nLexicon | 词库\nLimit | 使用限制\nDescriptionPanel | 说明\n",
                "Host | PowerPoint\nSetting | 校对设置\nLexicon | 词库\n", "Host | PowerPoint\n= ppt\n");
        }

        [Fact]
        public void OpenWeb_HandsOnlyHttpAddressesToTheShell()
        {
            // Addresses are passed both from the page (call) and from the add-in (addin).
            string output = Run(DeckFile(), "call OpenWeb ftp://files.example/a", "call OpenWeb notaurl", "call OpenWeb https://www.example.com/",
                "addin OpenWeb file:///etc/passwd", "addin OpenWeb http://www.example.com/");
            // Only the https and http addresses reach the launch, which fails here with
            // Win32Exception; the ftp, non-URL and file addresses return (void). The substring
            // skips everything printed before the first result.
            Assert.Equal("= (void)\n= (void)\n! Win32Exception: Cannot find the specified file\n= (void)\n! Win32Exception: Cannot find the specified file\n",
                output.Substring(output.IndexOf("= ", StringComparison.Ordinal)));
        }

        [Fact]
        public void DisplayHigh_LeavesTheDeckAsItIs()
        {
            // After a word is recorded, DisplayHigh and DisplayHighOff both return (void) and
            // slide 1's text is unchanged.
            string output = Run(DeckFile(), "call SlidesCount", "call ClearTips", "call TextFindWord 1 1 1 0 wrold", "call DisplayHigh", "call DisplayHighOff", "slides");
            InOrder(output, "= (void)\n= (void)\n1.1 text: Hello wrold, Wrold wrold\n");
        }

        [Fact]
        public void AddinCalls_PostAndManageWindows()
        {
            // Each addin call here posts its own message to UserControl1's page, and
            // SetAdvancedProofreading 2 posts Index 2.
            string output = Run(DeckFile(), "addin WeChat", "addin StopCheck", "addin OpenWeb", "addin OpenTeamWeb", "addin SetAdvancedProofreading 2",
                "call NewPanel 1", "addin NewDialog", "forms", "addin OpenWeb ftp://x", "forms", "click button_contactUs", "addin CloseContact", "forms");
            InOrder(output, Post("UserControl1", "weChat"), Post("UserControl1", "stopCheck"), Post("UserControl1", "openWeb"), Post("UserControl1", "openTeamWeb"),
                "{\"Message\":\"SetAdvancedProofreading\",\"CheckPage\":0,\"Tag\":null,\"WordType\":0,\"Index\":2",
                "page DescriptionPanel", "page DescriptionDialog", "Host | PowerPoint\nDescriptionDialog | 说明\n= (void)\nHost | PowerPoint\npage ContactUs",
                "= (void)\nHost | PowerPoint\n");
        }

        [Fact]
        public void Errors_AreLoggedAndTheAddInGoesOn()
        {
            // The log is one file per day under Folder's log folder, named by today's date.
            string log = Path.Combine(Folder, "log", DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            // The file's length before the run marks where this test's entries start, so entries
            // from earlier runs can't satisfy the asserts.
            long before = File.Exists(log) ? new FileInfo(log).Length : 0;
            // With an empty deck argument, the first two calls run before new opens a
            // presentation.
            string output = Run("", "addin WeChat", "addin SetAdvancedProofreading 1", "new", "call SetRibbon '{\"tab1\":\"x\"}'", "click button_check");
            string written;
            // FileShare.ReadWrite lets the file be read even while another handle holds it open
            // for writing.
            using (var reader = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                reader.BaseStream.Seek(before, SeekOrigin.Begin);
                written = reader.ReadToEnd();
            }
            // Each error must be logged under its method's full name.
            Assert.Contains("talnovik.ThisAddIn.WeChat", written);
            Assert.Contains("talnovik.ThisAddIn.SetAdvancedProofreading", written);
            Assert.Contains("talnovik.ThisAddIn.GetRibbon", written);
            // Clicking button_check must still post check, so the add-in goes on after the logged
            // errors.
            Assert.Contains(Post("UserControl1", "check"), output);
        }
    }
}
