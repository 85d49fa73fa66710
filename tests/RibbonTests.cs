/*
 * Each test starts the host on a fresh deck file through Run, feeds it commands, and checks the
 * text dump it prints. Control lines have the form "name | label | flags...", and pane lines have
 * the form "title | visible | width | window". Control picks out one control's line. InOrder
 * checks that expected fragments appear in sequence, so states printed before and after a step can
 * be told apart.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static talnovik.Tests.PowerPoint;

namespace talnovik.Tests
{
    /// <summary>Jobs 1 to 14: the add-in started by the host, and its ribbon's buttons.</summary>
    public class RibbonTests
    {
        /// <summary>
        /// Returns the first trimmed output line that begins with the name and then " | ". The
        /// separator keeps a name from matching a longer one that starts with it. First throws when
        /// no line matches, so a missing control fails the test.
        /// </summary>
        private static string Control(string output, string name)
        {
            // When a control is printed twice, only its first line counts.
            return output.Split('\n').Select(l => l.Trim()).First(l => l.StartsWith(name + " | "));
        }

        [Fact]
        public void Load_ShowsTheTabWithTheLoggedOutButtons()
        {
            string output = Run(DeckFile(), "ribbon");
            Assert.Contains("tab1 | 爱校对PPT | True", output);
            // With nobody logged in, each of these controls must be visible and report " | True |
            // True | yes" in its next fields.
            foreach (string shown in new[] { "button_login", "button_check", "button_viewOn", "button_aboutUs" })
            {
                Assert.Contains(" | True | True | yes", Control(output, shown));
            }
            foreach (string hidden in new[] { "button_logout", "button_perDic", "button_teamDic", "menu_add", "button_dicName", "button_viewOff" })
            {
                Assert.Contains(" | False | ", Control(output, hidden));
            }
        }

        [Fact]
        public void PanePerPresentation_KeepsEachPresentationsVisibility()
        {
            // Opening a second deck and calling "new" add windows 2 and 3, and "activate 1"
            // switches back to the first window before its panes are listed again.
            string output = Run(DeckFile(), "panes", "click button_viewOn", "open " + DeckFile(), "panes", "activate 1", "panes", "ribbon", "new", "panes");
            // The width is read from window 1's first pane line. Each later expectation reuses it,
            // so no step may change a pane's width.
            int width = int.Parse(Regex.Match(output, @"爱校对PPT \| False \| (\d+) \| window 1").Groups[1].Value);
            // Both panes are first listed as hidden. After window 1 is activated its pane shows
            // and the ribbon swaps to the hide button. A newly created window gets its own hidden
            // pane.
            InOrder(output,
                "爱校对PPT | False | " + width + " | window 1\n",
                "爱校对PPT | False | " + width + " | window 1\n爱校对PPT | False | " + width + " | window 2\n",
                "爱校对PPT | True | " + width + " | window 1\n爱校对PPT | False | " + width + " | window 2\n",
                "button_viewOff | 隐藏界面 | True",
                "爱校对PPT | False | " + width + " | window 1\n爱校对PPT | False | " + width + " | window 2\n爱校对PPT | False | " + width + " | window 3\n");
        }

        [Fact]
        public void WpsHost_TakesTheWpsLookAndOnePane()
        {
            // The "--wps" argument makes the host behave as WPS, which changes the ribbon and how
            // panes are made.
            string output = Run("--wps " + DeckFile(), "ribbon", "new", "panes");
            Assert.Contains("button_Web | 官方网站 | False", output);
            foreach (string large in new[] { "button_login", "button_logout", "button_compare", "button_image", "button_pdf" })
            {
                Assert.EndsWith(" | large", Control(output, large));
            }
            Assert.Contains(" | no | ", Control(output, "button_perRight"));
            Assert.Contains(" | yes | ", Control(output, "menu_add"));
            // Even after "new" adds a window, exactly one pane line ends in "window *".
            Assert.Single(Regex.Matches(output, @"\| window \*").Cast<Match>());
        }

        [Fact]
        public void PaneWidthGuard_SnapsAVisiblePaneBackOnly()
        {
            // "width 10" is tried once while the pane is shown and once after it is hidden.
            string output = Run(DeckFile(), "click button_viewOn", "panes", "width 10", "panes", "click button_viewOff", "width 10", "panes");
            string width = Regex.Match(output, @"\| True \| (\d+) \|").Groups[1].Value;
            // While the pane is visible, its width snaps back to the value read above. Once the
            // pane is hidden, the width of 10 stays.
            InOrder(output, "| True | " + width + " |", "| True | " + width + " |", "| False | 10 |");
        }

        [Fact]
        public void ViewButtons_ShowAndHideThePaneAndSwap()
        {
            string output = Run(DeckFile(), "click button_viewOn", "panes", "ribbon", "click button_viewOff", "panes", "ribbon");
            InOrder(output, "爱校对PPT | True", "button_viewOn | 显示界面 | False", "button_viewOff | 隐藏界面 | True",
                "爱校对PPT | False", "button_viewOn | 显示界面 | True", "button_viewOff | 隐藏界面 | False");
        }

        [Fact]
        public void CheckButtons_ShowThePaneAndPostCheck()
        {
            string output = Run(DeckFile(), "click button_check", "click button_checkPage", "panes");
            // Both check buttons post to UserControl1, and the pane is visible afterwards.
            InOrder(output, Post("UserControl1", "check"), Post("UserControl1", "checkPage"), "爱校对PPT | True");
        }

        [Fact]
        public void ClearButton_PostsClearTips()
        {
            Assert.Contains(Post("UserControl1", "clearTips"), Run(DeckFile(), "click button_clear"));
        }

        [Fact]
        public void LoginAndLogout_PostAndSwapTheButtons()
        {
            // "call Login" simulates the logged-in state, so the logout button has something to
            // undo.
            string output = Run(DeckFile(), "click button_login", "panes", "call Login", "click button_logout", "ribbon");
            InOrder(output, Post("UserControl1", "login"), "爱校对PPT | True", Post("UserControl1", "logout"),
                "button_login | 用户登录 | True", "button_logout | 退出登录 | False");
        }

        [Fact]
        public void AddWord_PostsEachWordTypeWithTheSelectedText()
        {
            string[] entries = { "button_teamRight", "button_teamError", "button_teamCertain", "button_perRight", "button_perError", "button_perCertain", "button_teamKeyWord", "button_perKeyWord" };
            // On slide 1, shape 1 holds "Hello wrold, ...". Starting at character 7 and taking 5
            // characters gives "wrold".
            string output = Run(DeckFile(), new[] { "select 1 1 7 5" }.Concat(entries.Select(e => "click " + e)).ToArray());
            // WordType runs from 1 to 8 in the same order as the entries clicked.
            InOrder(output, Enumerable.Range(1, 8).Select(t => "{\"Message\":\"addWord\",\"CheckPage\":0,\"Tag\":null,\"WordType\":" + t + ",\"Index\":0,\"Word\":\"wrold\"}").ToArray());
        }

        [Fact]
        public void AddWord_WithoutSelectedTextPostsAddWordError()
        {
            // A zero-length selection and a selected table, which is shape 2, both count as having
            // no text.
            string output = Run(DeckFile(), "select 1 1 7 0", "click button_perRight", "select 1 2", "click button_perRight");
            // Regex.Escape is needed because the posted text contains braces and quotes.
            Assert.Equal(2, Regex.Matches(output, Regex.Escape(Post("UserControl1", "addWordError"))).Count);
            Assert.DoesNotContain("\"addWord\"", output);
        }

        [Fact]
        public void DictionaryAndSettingsButtons_OpenOneWindowEach()
        {
            // The settings button is clicked twice. Its page loads twice, but "forms" still lists
            // one Setting window.
            string output = Run(DeckFile(), "click button_perDic", "click button_teamDic", "click button_settings", "click button_settings", "forms");
            InOrder(output, "page PersonalDic: https://", "page TeamDic: https://", "page Setting: https://", "page Setting: https://",
                "PersonalDic | 个人词库\nTeamDic | 团队词库\nSetting | 校对设置\n");
        }

        [Fact]
        public void AboutContactAndHighSpeed_OpenTheirDialogs()
        {
            string output = Run(DeckFile(), "click button_aboutUs", "forms", "close", "click button_contactUs", "forms", "close",
                "click button_highSpeed", "forms", "close", "forms");
            // "\\n" is a literal backslash and n in the printed text, so these dialogs show their
            // line breaks escaped.
            InOrder(output, "AboutUs | 关于我们\n  爱校对PPT\\n版本：1.0.0", "page ContactUs: https://", "ContactUs | 留言反馈",
                "HighSpeed | 高速通道\n  登录用户：每天高速通道体验字数为1000\\n", "Host | PowerPoint\n");
            // After each dialog is closed, only the Host form is left, and it is the last thing
            // printed.
            Assert.EndsWith("Host | PowerPoint\n", output);
        }

        [Fact]
        public void WebsiteButtons_HandTheirAddressToTheShell()
        {
            string output = Run(DeckFile(), "click button_Web", "click button_compare", "click button_image", "click button_pdf",
                "click button_dicName", "call Settings true true true 1.0.0 true 1000 true", "click button_teamName");
            // Six clicks are made, but exactly five of them must end in a Win32Exception from the
            // shell.
            Assert.Equal(5, Regex.Matches(output, "! Win32Exception").Count);
        }

        [Fact]
        public void UpdateButton_StartsTheUpdater()
        {
            Assert.Contains("update.exe: 更新程序已启动", Run(DeckFile(), "click button_update"));
        }

        [Fact]
        public void NoticesAndMessages_ShowInTurnThenClear()
        {
            // Two notices are queued and one message. Each "close" dismisses the form that is
            // currently shown.
            string output = Run(DeckFile(), "call Notice n1 1", "call Notice n2 2", "click button_notice", "forms", "close", "forms", "close",
                "call Message m1 1", "click button_message", "forms", "close", "ribbon");
            // The notices appear one after another. Clearing posts a message to UserControl1, and
            // then both buttons report False.
            InOrder(output, "Notice | 公告\n  n1", "Notice | 公告\n  n2", Post("UserControl1", "clearNotice"),
                "Message | 消息\n  m1", Post("UserControl1", "clearMessage"), "button_notice | 公告\\n | False", "button_message | 消息\\n | False");
        }
    }
}
