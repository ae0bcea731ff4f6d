/*
 * A small window that stays on top, holding one bold, centred message that fills it, built
 * entirely in its constructor.
 */
using System.Windows.Forms;
using Zaldaro.Desktop.Alert.Helper;

namespace Zaldaro.Desktop.Alert.Screens
{
    /// <summary>
    /// A small "please wait" window shown on top while a menu or table sync runs.
    /// </summary>
    public class LoadingScreen : Form
    {
        private Label lblMessage;

        public LoadingScreen()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Text = Lang.Get(LangKey.PLEASE_WAIT);
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ClientSize = new System.Drawing.Size(240, 80);
            // With the control box removed the user cannot close the window, so the code that
            // shows it must close it.
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "LoadingScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
