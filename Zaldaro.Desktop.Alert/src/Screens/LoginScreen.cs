/*
 * Sends the email and password, with the Windows client type and ApiClientVersion, through
 * AdminClient, and handles the answer on the form's thread. On failure it shows the error text and
 * enables the button again. On success it stores the session token, company, restaurant, license
 * and settings in SessionService, then swaps itself for MainScreen.
 */
using System;
using System.Windows.Forms;
using Zaldaro.Api;
using Zaldaro.Api.Admin;
using Zaldaro.Api.Admin.DTO;
using Zaldaro.Desktop.Alert.Helper;
using Zaldaro.Desktop.Alert.Services;

namespace Zaldaro.Desktop.Alert.Screens
{
    /// <summary>
    /// Logs in to the ordering service, fills SessionService and opens MainScreen; the program
    /// ends when MainScreen closes.
    /// </summary>
    public class LoginScreen : Form
    {
        public const int ApiClientVersion = 1;

        private readonly AdminClient _adminClient = new AdminClient(new RestClient());
        private Label lblEmail;
        private TextBox txtEmail;
        private Label lblPassword;
        private TextBox txtPassword;
        private Label lblError;
        private Button btnLogin;

        public LoginScreen()
        {
            InitializeComponent();
            this.Text = Lang.Get(LangKey.LOGIN);
            lblEmail.Text = Lang.Get(LangKey.EMAIL);
            lblPassword.Text = Lang.Get(LangKey.PASSWORD);
            btnLogin.Text = Lang.Get(LangKey.LOGIN);
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Stays disabled until the answer arrives, so a second click cannot start a second
            // login; only the email is trimmed.
            btnLogin.Enabled = false;
            lblError.Text = string.Empty;
            _adminClient.Login(txtEmail.Text.Trim(), txtPassword.Text, ApiClient.Windows, ApiClientVersion, response =>
            {
                // BeginInvoke moves the callback onto the form's thread before any control is
                // touched.
                this.BeginInvoke((MethodInvoker)delegate { LoginCompleted(response); });
            });
        }

        private void LoginCompleted(RestResponse<LoginResponse> response)
        {
            btnLogin.Enabled = true;
            // A failed connection or a missing body counts as error code 0, which
            // ErrorCodeToString shows as the try-again text.
            if (response.ResponseStatus != RestResponseStatus.Completed || response.Data == null || response.Data.ErrorCode != 0)
            {
                lblError.Text = EnumHelper.ErrorCodeToString(response.Data != null ? response.Data.ErrorCode : 0);
                return;
            }

            // SessionService is filled before MainScreen is built, because other code, such as
            // CurrencyHelper, reads from it.
            SessionService.SessionToken = response.Data.SessionToken;
            SessionService.Company = response.Data.Company;
            SessionService.Restaurant = response.Data.Restaurant;
            SessionService.License = response.Data.License;
            SessionService.Settings = response.Data.Settings;

            var mainScreen = new MainScreen();
            mainScreen.FormClosed += (s, args) => this.Close();
            // The form is hidden, not closed, because closing the form passed to Application.Run
            // would end the program.
            this.Hide();
            mainScreen.Show();
        }

        private void InitializeComponent()
        {
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblError = new System.Windows.Forms.Label();
            this.btnLogin = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(20, 23);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(80, 20);
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(100, 20);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(220, 20);
            this.txtEmail.TabIndex = 0;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(20, 53);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(80, 20);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(100, 50);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(220, 20);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // lblError
            // 
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(20, 80);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(300, 32);
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(220, 115);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(100, 28);
            this.btnLogin.TabIndex = 2;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // LoginScreen
            // 
            this.AcceptButton = this.btnLogin;
            this.ClientSize = new System.Drawing.Size(340, 160);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.btnLogin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "LoginScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
