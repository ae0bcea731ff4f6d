/*
 * Pulls the menu or the tables from the local POS through SambaPosPosIntegration and uploads them
 * through AdminClient. Each button disables the form, shows a LoadingScreen and, on a new thread,
 * first asks the POS license service whether a license exists for the configured user, then reads
 * from the POS and hands the data to MenuImport or TableImport. Every failure branch and both
 * import callbacks go back through Invoke to re-enable the form and hide the loading screen; a
 * successful import closes the form. Settings are deserialized once, in the constructor.
 */
using Zaldaro.Api;
using Zaldaro.Api.Admin;
using Zaldaro.Api.Admin.DTO;
using Zaldaro.Desktop.Alert.Helper;
using Zaldaro.Desktop.Alert.Services;
using Zaldaro.Desktop.PosIntegration.SambaPos;
using Zaldaro.Desktop.PosIntegration.SambaPos.DTO;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace Zaldaro.Desktop.Alert.Screens
{
    public class SambaPosPosIntegrationSync : Form
    {
        private SambaPosSettingsDTO _sambaPosSettingsDTO;
        private AdminClient _adminClient;
        private SambaPosPosIntegration _sambaPosPosIntegration;

        /// <summary>
        /// Created in the constructor, shown and hidden around each operation, and disposed with
        /// this form in Dispose.
        /// </summary>
        private LoadingScreen _loadingScreen;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnGetMenu;
        private System.Windows.Forms.Button btnGetTables;
        private System.Windows.Forms.CheckBox SkipVisibilityCheckBox;

        public SambaPosPosIntegrationSync()
        {
            _loadingScreen = new LoadingScreen();

            InitializeComponent();

            // Expects AppSettings.SambaPosSettings to hold the settings JSON; MainScreen enables
            // its sync button only when that string is not empty.
            _sambaPosSettingsDTO = JsonConvert.DeserializeObject<SambaPosSettingsDTO>(AppSettings.Current.SambaPosSettings);
            _sambaPosPosIntegration = new SambaPosPosIntegration(Program.AppDataFolder, _sambaPosSettingsDTO);
            _adminClient = new AdminClient(new RestClient());
        }

        private void BtnGetMenu_Click(object sender, EventArgs e)
        {
            // The form stays disabled until one of the branches below re-enables it, so a second
            // click cannot start a second import while one runs.
            Enabled = false;
            _loadingScreen.Show();

            // The license call, Execute and GetMenu are synchronous, so they run on this thread
            // and the window keeps repainting meanwhile.
            Thread thread = new Thread(() =>
            {
                //license check sync
                var sambaApiClient = new RestSharp.RestClient("https://cpapi.sambapos.com/customer-licenses/");
                var request = new RestSharp.RestRequest(RestSharp.Method.GET);
                request.AddParameter("license_email", _sambaPosSettingsDTO.LicenseUserName, RestSharp.ParameterType.QueryString);
                request.AddParameter("license_key", "MelsaTro", RestSharp.ParameterType.QueryString);
                var result = sambaApiClient.Execute(request);
                // Any status other than 200, whatever the cause, shows the same license message as
                // a count of zero.
                if(result.StatusCode == HttpStatusCode.OK)
                {
                    // The license answer must report a count of at least 1; a count of 0 is
                    // treated as no license.
                    if(JsonConvert.DeserializeObject<SambaPosLicenseResponse>(result.Content).count > 0)
                    {
                        var getMenuResult = _sambaPosPosIntegration.GetMenu();
                        if (getMenuResult.ErrorCode == 0)
                        {
                            // In debug builds the whole menu read from the POS is logged as JSON.
                            if (Program.IsDebug)
                            {
                                Program.Log.Info(JsonConvert.SerializeObject(getMenuResult.Data));
                            }

                            // With the box ticked, MenuImport is told to skip Visibility, so the
                            // item visibility stays as the service has it.
                            var skipFields = new List<MenuImportSkipField>();
                            if (SkipVisibilityCheckBox.Checked)
                            {
                                skipFields.Add(MenuImportSkipField.Visibility);
                            }
                            // The worker thread ends here; the form stays disabled until
                            // MenuImportCompleted re-enables it.
                            _adminClient.MenuImport(SessionService.SessionToken, _sambaPosSettingsDTO.MelsaTroMenuID, getMenuResult.Data, MenuImportDeleteType.DeleteAll, skipFields, MenuImportCompleted);
                        }
                        else
                        {
                            // Invoke blocks this thread until the UI thread has shown the message,
                            // and the POS error text is logged before it.
                            Invoke((MethodInvoker)(() =>
                            {
                                Enabled = true;
                                _loadingScreen.Hide();
                                Program.Log.Error("SambaPosIntegtration.GetMenu", new Exception(getMenuResult.Message));
                                MessageBox.Show("SambaPOS Connection Failed.");
                            }));
                        }
                    }
                    else
                    {
                        // Both license failures end the same way: the form is re-enabled and the
                        // license message shown.
                        Invoke((MethodInvoker)(() => {
                            Enabled = true;
                            _loadingScreen.Hide();
                            MessageBox.Show("SambaPOS-MelsaTro License Not Found!");
                        }));
                    }
                }
                else
                {
                    Invoke((MethodInvoker)(() => {
                        Enabled = true;
                        _loadingScreen.Hide();
                        MessageBox.Show("SambaPOS-MelsaTro License Not Found!");
                    }));
                }
            });
            thread.Start();
        }

        /// <summary>
        /// Unlike the JaldeTor form, nothing is written to settings on success; the callback only
        /// reports the result and closes the form.
        /// </summary>
        private void MenuImportCompleted(RestResponse<BaseResponse> response)
        {
            // AdminClient answers on a worker thread, so every change to the form goes through
            // Invoke.
            Invoke((MethodInvoker)(() =>
            {
                Enabled = true;
                _loadingScreen.Hide();

                // A null response, an incomplete transfer or a missing body all fail; the
                // null-conditionals then leave the code and message empty in the text.
                if (response != null && response.ResponseStatus == RestResponseStatus.Completed && response.Data != null)
                {
                    if (response.Data.ErrorCode == 0)
                    {
                        MessageBox.Show("Success!", Lang.Get(LangKey.INFORMATION), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Closing ends the modal dialog that MainScreen opened; on a failure the
                        // form stays open for another try.
                        Close();
                    }
                    else
                    {
                        MessageBox.Show($@"Failed! - Error Code: {response?.Data?.ErrorCode} - Message: {response?.Data?.Message}", Lang.Get(LangKey.WARNING), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show($@"Failed! - Error Code: {response?.Data?.ErrorCode} - Message: {response?.Data?.Message}", Lang.Get(LangKey.WARNING), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }));
        }

        /// <summary>
        /// Same flow as the menu button, without the debug log or the skip fields, and ending in
        /// TableImport.
        /// </summary>
        private void BtnGetTables_Click(object sender, EventArgs e)
        {
            Enabled = false;
            _loadingScreen.Show();

            Thread thread = new Thread(() =>
            {
                //license check sync
                var sambaApiClient = new RestSharp.RestClient("https://cpapi.sambapos.com/customer-licenses/");
                var request = new RestSharp.RestRequest(RestSharp.Method.GET);
                request.AddParameter("license_email", _sambaPosSettingsDTO.LicenseUserName);
                request.AddParameter("license_key", "MelsaTro", RestSharp.ParameterType.QueryString);
                var result = sambaApiClient.Execute(request);
                if (result.StatusCode == HttpStatusCode.OK)
                {
                    if (JsonConvert.DeserializeObject<SambaPosLicenseResponse>(result.Content).count > 0)
                    {
                        var getTablesResult = _sambaPosPosIntegration.GetTables();
                        if (getTablesResult.ErrorCode == 0)
                        {
                            // The form stays disabled until RestaurantTablesImportCompleted
                            // re-enables it.
                            _adminClient.TableImport(SessionService.SessionToken, getTablesResult.Data, RestaurantTablesImportCompleted);
                        }
                        else
                        {
                            Invoke((MethodInvoker)(() =>
                            {
                                Enabled = true;
                                _loadingScreen.Hide();
                                Program.Log.Error("SambaPosIntegtration.GetTables", new Exception(getTablesResult.Message));
                                MessageBox.Show("SambaPOS Connection Failed.");
                            }));
                        }
                    }
                    else
                    {
                        Invoke((MethodInvoker)(() => {
                            Enabled = true;
                            _loadingScreen.Hide();
                            MessageBox.Show("SambaPOS-MelsaTro License Not Found!");
                        }));
                    }
                }
                else
                {
                    Invoke((MethodInvoker)(() => {
                        Enabled = true;
                        _loadingScreen.Hide();
                        MessageBox.Show("SambaPOS-MelsaTro License Not Found!");
                    }));
                }
            });
            thread.Start();
        }

        /// <summary>
        /// Unlike the menu callback, a failure here shows no error code or message.
        /// </summary>
        private void RestaurantTablesImportCompleted(RestResponse<BaseResponse> response)
        {
            Invoke((MethodInvoker)(() =>
            {
                Enabled = true;
                _loadingScreen.Hide();

                if (response != null && response.ResponseStatus == RestResponseStatus.Completed && response.Data != null)
                {
                    if (response.Data.ErrorCode == 0)
                    {
                        MessageBox.Show(@"Success!", Lang.Get(LangKey.INFORMATION), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Close();
                    }
                    else
                    {
                        MessageBox.Show(@"Failed!", Lang.Get(LangKey.WARNING), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show(@"Failed!", Lang.Get(LangKey.WARNING), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The loading screen is not in components, so it is disposed here along with this
            // form.
            if (disposing)
            {
                _loadingScreen.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only count is read from the license answer; Json.NET ignores any other fields in it.
        /// </summary>
        private class SambaPosLicenseResponse
        {
            public int count { get; set; }
        }

        /// <summary>
        /// Fixed layout with fixed English captions, not taken from Lang as in the other screens.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnGetMenu = new System.Windows.Forms.Button();
            this.btnGetTables = new System.Windows.Forms.Button();
            this.SkipVisibilityCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnGetMenu
            // 
            this.btnGetMenu.Location = new System.Drawing.Point(40, 66);
            this.btnGetMenu.Name = "btnGetMenu";
            this.btnGetMenu.Size = new System.Drawing.Size(250, 47);
            this.btnGetMenu.TabIndex = 0;
            this.btnGetMenu.Text = "Update Restaurant Menu";
            this.btnGetMenu.UseVisualStyleBackColor = true;
            this.btnGetMenu.Click += new System.EventHandler(this.BtnGetMenu_Click);
            // 
            // btnGetTables
            // 
            this.btnGetTables.Location = new System.Drawing.Point(40, 138);
            this.btnGetTables.Name = "btnGetTables";
            this.btnGetTables.Size = new System.Drawing.Size(250, 47);
            this.btnGetTables.TabIndex = 1;
            this.btnGetTables.Text = "Update Restaurant Tables";
            this.btnGetTables.UseVisualStyleBackColor = true;
            this.btnGetTables.Click += new System.EventHandler(this.BtnGetTables_Click);
            // 
            // SkipVisibilityCheckBox
            // 
            this.SkipVisibilityCheckBox.Location = new System.Drawing.Point(40, 25);
            this.SkipVisibilityCheckBox.Name = "SkipVisibilityCheckBox";
            this.SkipVisibilityCheckBox.Size = new System.Drawing.Size(250, 24);
            this.SkipVisibilityCheckBox.TabIndex = 2;
            this.SkipVisibilityCheckBox.Text = "Skip Visibility";
            this.SkipVisibilityCheckBox.UseVisualStyleBackColor = true;
            // 
            // SambaPosPosIntegrationSync
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 213);
            this.Controls.Add(this.SkipVisibilityCheckBox);
            this.Controls.Add(this.btnGetTables);
            this.Controls.Add(this.btnGetMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SambaPosPosIntegrationSync";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SambaPOS Sync";
            this.ResumeLayout(false);

        }
    }
}
