/*
 * Builds fixed-border text dialogs. TextDialog lays out a read-only multiline box sized to a given
 * number of text rows, with an OK button beneath it. The subclasses only supply the title, text
 * and row count: the add-in's name and version, a ribbon button's super tip, or a caller's message
 * or notice.
 */
using System.Drawing;
using System.Windows.Forms;

namespace talnovik
{
    /// <summary>
    /// 模态对话框：只读文本框显示一段文字，高 row 行。
    /// </summary>
    public class TextDialog : Form
    {
        public TextDialog(string title, string text, int row)
        {
            this.Text = title;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            var box = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Text = text, Location = new Point(12, 12), Width = 360 };
            // The box fits row lines of its font plus 8 pixels of margin; with a 12-pixel font and
            // row 3 it is 12 * 3 + 8 = 44 pixels high.
            box.Height = box.Font.Height * row + 8;
            // The button sits 10 pixels under the box, so its position, and with it the form's
            // height, grows with row.
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(297, box.Bottom + 10) };
            this.Controls.Add(box);
            this.Controls.Add(ok);
            // Enter presses OK, which closes the dialog with DialogResult.OK.
            this.AcceptButton = ok;
            // The client area ends 12 pixels below the button and stays 384 wide, leaving 12-pixel
            // margins around the 360-wide box.
            this.ClientSize = new Size(384, ok.Bottom + 12);
        }
    }

    public class AboutUs : TextDialog
    {
        public AboutUs() : base("关于我们", Globals.ThisAddIn.AddinName + "\r\n版本：" + Globals.ThisAddIn.Version, 2) { }
    }

    public class HighSpeed : TextDialog
    {
        public HighSpeed() : base("高速通道", Globals.Ribbons.Ribbon1.button_highSpeed.SuperTip, 3) { }
    }

    public class Message : TextDialog
    {
        public Message(string message, int row) : base("消息", message, row) { }
    }

    public class Notice : TextDialog
    {
        public Notice(string notice, int row) : base("公告", notice, row) { }
    }
}
