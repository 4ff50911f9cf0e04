// Stand-in for MessageBoxStyle, the maker's styled message dialogs: a plain WinForms dialog.
using System.Drawing;
using System.Windows.Forms;

namespace MessageBoxStyle
{
    /// <summary>Dialog with a title, a message, a hint line and an OK button.</summary>
    public class MessageBoxStyle_Ok : Form
    {
        public MessageBoxStyle_Ok(string title, string message, string hint)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(400, 150);
            var lblMessage = new Label { Text = message, Location = new Point(12, 12), Size = new Size(376, 50), Font = new Font(Font, FontStyle.Bold) };
            var lblHint = new Label { Text = hint, Location = new Point(12, 66), Size = new Size(376, 36) };
            var btnOk = new Button { Name = "btnOk", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(313, 112), Size = new Size(75, 26) };
            Controls.AddRange(new Control[] { lblMessage, lblHint, btnOk });
            AcceptButton = CancelButton = btnOk;
        }
    }
}
