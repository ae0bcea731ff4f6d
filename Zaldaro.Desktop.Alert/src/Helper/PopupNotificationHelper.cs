using System.Drawing;
using System.Windows.Forms;

namespace Zaldaro.Desktop.Alert.Helper
{
    /// <summary>
    /// Tells the user of an error in a small popup that stays on top until closed, without
    /// stopping the work that found it.
    /// </summary>
    public static class PopupNotificationHelper
    {
        public static void SetErrorMessage(string title, string message)
        {
            var popup = new Form
            {
                Name = "ErrorPopup",
                Text = title,
                TopMost = true,
                ShowInTaskbar = false,
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                StartPosition = FormStartPosition.CenterScreen,
                ClientSize = new Size(320, 110)
            };
            var lblMessage = new Label { Name = "lblMessage", Text = message, ForeColor = Color.DarkRed, Location = new Point(12, 12), Size = new Size(296, 52) };
            var btnOk = new Button { Text = Lang.Get(LangKey.OK), Location = new Point(228, 72), Size = new Size(80, 26), DialogResult = DialogResult.OK };
            btnOk.Click += (sender, e) => popup.Close();
            popup.Controls.Add(lblMessage);
            popup.Controls.Add(btnOk);
            popup.Show();
        }
    }
}
