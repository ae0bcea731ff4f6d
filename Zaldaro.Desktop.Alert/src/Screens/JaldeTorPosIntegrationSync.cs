/*
 * Fetches a menu from the JaldeTor integration on a background thread and sends it to the admin
 * API as a menu import with the DeleteAll delete type, leaving out a chosen set of fields. The
 * constructor ticks the skip checkboxes from the saved settings and builds the integration and the
 * admin client. The button handler disables the form, shows the loading screen and starts the
 * fetch thread. If the fetch fails, that thread restores the form itself; otherwise
 * MenuImportCompleted restores it and, only on an ErrorCode of 0, saves the checkbox state and
 * closes the form.
 */
using Zaldaro.Api;
using Zaldaro.Api.Admin;
using Zaldaro.Api.Admin.DTO;
using Zaldaro.Desktop.Alert.Helper;
using Zaldaro.Desktop.Alert.Services;
using Zaldaro.Desktop.PosIntegration.JaldeTor;
using Zaldaro.Desktop.PosIntegration.JaldeTor.DTO;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Zaldaro.Desktop.Alert.Screens
{
    /// <summary>
    /// Reads the menu from JaldeTor and imports it into the back office. Up to five menu fields can
    /// be left untouched by the import, and the chosen set is saved only after an import succeeds.
    /// </summary>
    public class JaldeTorPosIntegrationSync : Form
    {
        private JaldeTorSettingsDTO _jaldeTorSettingsDTO;
        private AdminClient _adminClient;
        private JaldeTorPosIntegration _jaldeTorPosIntegration;

        /// <summary>
        /// Created once in the constructor and disposed in Dispose, so the same loading screen is
        /// shown and hidden on every click.
        /// </summary>
        private LoadingScreen _loadingScreen;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnGetMenu;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox SkipNameCheckBox;
        private System.Windows.Forms.CheckBox SkipDescriptionCheckBox;
        private System.Windows.Forms.CheckBox SkipSortOrderCheckBox;
        private System.Windows.Forms.CheckBox SkipVisibilityCheckBox;
        private System.Windows.Forms.CheckBox SkipPriceCheckBox;

        public JaldeTorPosIntegrationSync()
        {
            _loadingScreen = new LoadingScreen();

            InitializeComponent();

            // Runs after InitializeComponent, which creates the checkboxes; a box is ticked only
            // if its field is in the saved skip list, so an empty list leaves all five clear.
            SkipNameCheckBox.Checked = AppSettings.Current.PosIntegrationMenuSkipFields.Contains(MenuImportSkipField.Name);
            SkipDescriptionCheckBox.Checked = AppSettings.Current.PosIntegrationMenuSkipFields.Contains(MenuImportSkipField.Description);
            SkipPriceCheckBox.Checked = AppSettings.Current.PosIntegrationMenuSkipFields.Contains(MenuImportSkipField.Price);
            SkipVisibilityCheckBox.Checked = AppSettings.Current.PosIntegrationMenuSkipFields.Contains(MenuImportSkipField.Visibility);
            SkipSortOrderCheckBox.Checked = AppSettings.Current.PosIntegrationMenuSkipFields.Contains(MenuImportSkipField.SortOrder);
            // The settings are read once, here; changes to JaldeTorSettings made while this form is
            // open are not seen until it is opened again.
            _jaldeTorSettingsDTO = JsonConvert.DeserializeObject<JaldeTorSettingsDTO>(AppSettings.Current.JaldeTorSettings);
            _jaldeTorPosIntegration = new JaldeTorPosIntegration(Program.AppDataFolder, _jaldeTorSettingsDTO);
            _adminClient = new AdminClient(new RestClient());
        }

        /// <summary>
        /// Disabling the whole form blocks a second click while a fetch or import is running;
        /// Enabled is set back only in the error branch below or in MenuImportCompleted.
        /// </summary>
        private void BtnGetMenu_Click(object sender, EventArgs e)
        {
            Enabled = false;
            _loadingScreen.Show();

            // GetMenu runs off the UI thread so the window stays responsive while it waits.
            Thread thread = new Thread(() =>
            {
                var getMenuResult = _jaldeTorPosIntegration.GetMenu();
                if (getMenuResult.ErrorCode == 0)
                {
                    if (Program.IsDebug)
                    {
                        // The whole fetched menu is logged as JSON, but only when Program.IsDebug
                        // is set.
                        Program.Log.Info(JsonConvert.SerializeObject(getMenuResult.Data));
                    }


                    // The list is rebuilt from the checkboxes at click time, in the order Name,
                    // Description, Price, Visibility, SortOrder; with only Price and Sort Order
                    // ticked it is [Price, SortOrder].
                    var skipFields = new List<MenuImportSkipField>();
                    if (SkipNameCheckBox.Checked)
                    {
                        skipFields.Add(MenuImportSkipField.Name);
                    }
                    if (SkipDescriptionCheckBox.Checked)
                    {
                        skipFields.Add(MenuImportSkipField.Description);
                    }
                    if (SkipPriceCheckBox.Checked)
                    {
                        skipFields.Add(MenuImportSkipField.Price);
                    }
                    if (SkipVisibilityCheckBox.Checked)
                    {
                        skipFields.Add(MenuImportSkipField.Visibility);
                    }
                    if (SkipSortOrderCheckBox.Checked)
                    {
                        skipFields.Add(MenuImportSkipField.SortOrder);
                    }
                    // MenuImportCompleted is passed as the callback, so the form stays disabled
                    // until it runs; the list sent here is not written to settings at this point.
                    _adminClient.MenuImport(SessionService.SessionToken, _jaldeTorSettingsDTO.MelsaTroMenuID, getMenuResult.Data, MenuImportDeleteType.DeleteAll, skipFields, MenuImportCompleted);
                }
                else
                {
                    // This branch runs on the worker thread, so Invoke moves the control updates
                    // onto the UI thread.
                    Invoke((MethodInvoker)(() =>
                    {
                        Enabled = true;
                        _loadingScreen.Hide();
                        Program.Log.Error("JaldeTorIntegration.GetMenu", new Exception(getMenuResult.Message));
                        MessageBox.Show("JaldeTor Connection Failed.");
                    }));
                }
            });
            thread.Start();
        }

        /// <summary>
        /// The whole body is wrapped in Invoke so that it runs on the UI thread, whichever thread
        /// delivers the callback.
        /// </summary>
        private void MenuImportCompleted(RestResponse<BaseResponse> response)
        {
            Invoke((MethodInvoker)(() =>
            {
                Enabled = true;
                _loadingScreen.Hide();

                // Success needs a non-null response, a Completed status, non-null Data and an
                // ErrorCode of 0; in any other case the saved skip list is left unchanged and the
                // form stays open for a retry.
                if (response != null && response.ResponseStatus == RestResponseStatus.Completed && response.Data != null)
                {
                    if (response.Data.ErrorCode == 0)
                    {
                        // The saved list is cleared and then refilled from the checkboxes, so it
                        // matches them exactly and unticking a box removes that field from the
                        // settings.
                        AppSettings.Current.PosIntegrationMenuSkipFields.Clear();
                        if (SkipNameCheckBox.Checked)
                        {
                            AppSettings.Current.PosIntegrationMenuSkipFields.Add(MenuImportSkipField.Name);
                        }
                        if (SkipDescriptionCheckBox.Checked)
                        {
                            AppSettings.Current.PosIntegrationMenuSkipFields.Add(MenuImportSkipField.Description);
                        }
                        if (SkipPriceCheckBox.Checked)
                        {
                            AppSettings.Current.PosIntegrationMenuSkipFields.Add(MenuImportSkipField.Price);
                        }
                        if (SkipVisibilityCheckBox.Checked)
                        {
                            AppSettings.Current.PosIntegrationMenuSkipFields.Add(MenuImportSkipField.Visibility);
                        }
                        if (SkipSortOrderCheckBox.Checked)
                        {
                            AppSettings.Current.PosIntegrationMenuSkipFields.Add(MenuImportSkipField.SortOrder);
                        }
                        AppSettings.Current.Save();

                        MessageBox.Show(@"Success!", Lang.Get(LangKey.INFORMATION), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        Close();
                    }
                    else
                    {
                        MessageBox.Show($@"Failed! - Error Code: {response?.Data?.ErrorCode} - Message: {response?.Data?.Message}", Lang.Get(LangKey.WARNING), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    // Response or Data may be null in this branch, and the null-conditional
                    // operators then print the code and message as empty instead of throwing.
                    MessageBox.Show($@"Failed! - Error Code: {response?.Data?.ErrorCode} - Message: {response?.Data?.Message}", Lang.Get(LangKey.WARNING), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }));
        }

        /// <summary>
        /// The designer container and the loading screen are released only on explicit disposal,
        /// not during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                _loadingScreen.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout: the five checkboxes sit inside the "Skip" group, and only the
        /// button has a handler, with its Click wired to BtnGetMenu_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnGetMenu = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SkipNameCheckBox = new System.Windows.Forms.CheckBox();
            this.SkipDescriptionCheckBox = new System.Windows.Forms.CheckBox();
            this.SkipPriceCheckBox = new System.Windows.Forms.CheckBox();
            this.SkipVisibilityCheckBox = new System.Windows.Forms.CheckBox();
            this.SkipSortOrderCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGetMenu
            // 
            this.btnGetMenu.Location = new System.Drawing.Point(21, 227);
            this.btnGetMenu.Name = "btnGetMenu";
            this.btnGetMenu.Size = new System.Drawing.Size(266, 47);
            this.btnGetMenu.TabIndex = 1;
            this.btnGetMenu.Text = "Update Restaurant Menu";
            this.btnGetMenu.UseVisualStyleBackColor = true;
            this.btnGetMenu.Click += new System.EventHandler(this.BtnGetMenu_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.SkipSortOrderCheckBox);
            this.groupBox1.Controls.Add(this.SkipVisibilityCheckBox);
            this.groupBox1.Controls.Add(this.SkipPriceCheckBox);
            this.groupBox1.Controls.Add(this.SkipNameCheckBox);
            this.groupBox1.Controls.Add(this.SkipDescriptionCheckBox);
            this.groupBox1.Location = new System.Drawing.Point(21, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(266, 187);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Skip";
            // 
            // SkipNameCheckBox
            // 
            this.SkipNameCheckBox.Location = new System.Drawing.Point(16, 29);
            this.SkipNameCheckBox.Name = "SkipNameCheckBox";
            this.SkipNameCheckBox.Size = new System.Drawing.Size(238, 24);
            this.SkipNameCheckBox.TabIndex = 1;
            this.SkipNameCheckBox.Text = "Name";
            this.SkipNameCheckBox.UseVisualStyleBackColor = true;
            // 
            // SkipDescriptionCheckBox
            // 
            this.SkipDescriptionCheckBox.Location = new System.Drawing.Point(16, 59);
            this.SkipDescriptionCheckBox.Name = "SkipDescriptionCheckBox";
            this.SkipDescriptionCheckBox.Size = new System.Drawing.Size(238, 24);
            this.SkipDescriptionCheckBox.TabIndex = 2;
            this.SkipDescriptionCheckBox.Text = "Description";
            this.SkipDescriptionCheckBox.UseVisualStyleBackColor = true;
            // 
            // SkipPriceCheckBox
            // 
            this.SkipPriceCheckBox.Location = new System.Drawing.Point(16, 89);
            this.SkipPriceCheckBox.Name = "SkipPriceCheckBox";
            this.SkipPriceCheckBox.Size = new System.Drawing.Size(238, 24);
            this.SkipPriceCheckBox.TabIndex = 3;
            this.SkipPriceCheckBox.Text = "Price";
            this.SkipPriceCheckBox.UseVisualStyleBackColor = true;
            // 
            // SkipVisibilityCheckBox
            // 
            this.SkipVisibilityCheckBox.Location = new System.Drawing.Point(16, 119);
            this.SkipVisibilityCheckBox.Name = "SkipVisibilityCheckBox";
            this.SkipVisibilityCheckBox.Size = new System.Drawing.Size(238, 24);
            this.SkipVisibilityCheckBox.TabIndex = 4;
            this.SkipVisibilityCheckBox.Text = "Visibility";
            this.SkipVisibilityCheckBox.UseVisualStyleBackColor = true;
            // 
            // SkipSortOrderCheckBox
            // 
            this.SkipSortOrderCheckBox.Location = new System.Drawing.Point(16, 147);
            this.SkipSortOrderCheckBox.Name = "SkipSortOrderCheckBox";
            this.SkipSortOrderCheckBox.Size = new System.Drawing.Size(238, 24);
            this.SkipSortOrderCheckBox.TabIndex = 5;
            this.SkipSortOrderCheckBox.Text = "Sort Order";
            this.SkipSortOrderCheckBox.UseVisualStyleBackColor = true;
            // 
            // JaldeTorPosIntegrationSync
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(307, 294);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnGetMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JaldeTorPosIntegrationSync";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "JaldeTor Sync";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
