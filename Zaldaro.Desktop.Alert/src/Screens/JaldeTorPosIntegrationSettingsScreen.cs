/*
 * Edits the JaldeTor integration settings, which are stored as one JSON string in
 * AppSettings.Current.JaldeTorSettings. InitializeComponent wires the Load handler, which fills
 * the two text boxes from that JSON. The Test button builds a settings object from the connection
 * string box alone and asks a new JaldeTorPosIntegration to test the connection. Save checks the
 * menu ID text, writes both values back as JSON, persists AppSettings and closes. Cancel closes
 * without writing anything.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zaldaro.Desktop.Alert.Helper;
using Zaldaro.Desktop.PosIntegration.JaldeTor;
using Zaldaro.Desktop.PosIntegration.JaldeTor.DTO;
using Newtonsoft.Json;

#endregion

namespace Zaldaro.Desktop.Alert.Screens
{
    public class JaldeTorPosIntegrationSettingsScreen : Form
    {
        private IContainer components;
        private Button btnTestConnection;
        private Button btnSave;
        private Button btnCancel;
        private TabControl tabControl;
        private TabPage MessageServerTabPage;
        private TextBox DBConnectionStringTextBox;
        private Label label1;
        private TextBox RestaJetMenuIDTextBox;
        private Label label2;

        /// <summary>
        /// All control fields and event handlers are created and attached only inside
        /// InitializeComponent, so it must run before anything else touches them.
        /// </summary>
        public JaldeTorPosIntegrationSettingsScreen()
        {
            InitializeComponent();
        }

        private void JaldeTorPosIntegrationSettings_Load(object sender, EventArgs e)
        {
            var settings = new JaldeTorSettingsDTO();

            // With nothing stored yet, the fresh DTO's defaults fill the boxes.
            if (!string.IsNullOrEmpty(AppSettings.Current.JaldeTorSettings))
            {
                settings = JsonConvert.DeserializeObject<JaldeTorSettingsDTO>(AppSettings.Current.JaldeTorSettings);
            }

            DBConnectionStringTextBox.Text = settings.DatabaseConnectionString;
            // A missing menu ID shows as an empty box, which Save turns back into null.
            RestaJetMenuIDTextBox.Text = settings.MelsaTroMenuID?.ToString() ?? string.Empty;
        }

        private void TestButton_Click(object sender, EventArgs e)
        {
            // Only the connection string is tested; the menu ID plays no part here.
            var settings = new JaldeTorSettingsDTO
            {
                DatabaseConnectionString = DBConnectionStringTextBox.Text,
            };

            // Text containing only spaces passes this check and goes on to the real connection
            // test.
            if (string.IsNullOrEmpty(settings.DatabaseConnectionString))
            {
                MessageBox.Show("Failed!");
                return;
            }

            // The integration object lives only for this one test and is not kept on the form.
            var jaldeTorPosIntegration = new JaldeTorPosIntegration(Program.AppDataFolder, settings);
            var result = jaldeTorPosIntegration.TestConnection();
            // Any nonzero error code counts as a failure and shows the result's own message.
            if (result.ErrorCode == 0)
            {
                MessageBox.Show("Success!");
            }
            else
            {
                MessageBox.Show(result.Message, "Failed!");
            }
        }
        private void SaveButton_Click(object sender, EventArgs e)
        {
            int? restaJetMenuID = null;

            // An empty box saves no menu ID; text that is not a whole number stops the save,
            // leaving the form open and the stored settings untouched.
            if (!string.IsNullOrEmpty(RestaJetMenuIDTextBox.Text))
            {
                // int.TryParse with default number styles accepts surrounding spaces, so " 42 "
                // saves as 42, while "4.2" or "abc" is rejected.
                if (int.TryParse(RestaJetMenuIDTextBox.Text, out var id))
                {
                    restaJetMenuID = id;
                }
                else
                {
                    MessageBox.Show("Invalid RestaJet Menu ID!");
                    return;
                }
            }

            var settings = new JaldeTorSettingsDTO
            {
                DatabaseConnectionString = DBConnectionStringTextBox.Text,
                MelsaTroMenuID = restaJetMenuID
            };

            // Stored as JSON in the same setting that Load reads back.
            AppSettings.Current.JaldeTorSettings = JsonConvert.SerializeObject(settings);
            AppSettings.Current.Save();
            Close();
        }

        /// <summary>
        /// Nothing is written to AppSettings here, so any edits in the boxes are lost.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// SuspendLayout and ResumeLayout bracket the property setup so the layout is calculated
        /// once at the end, not after each change.
        /// </summary>
        private void InitializeComponent()
        {
            btnTestConnection = new Button();
            btnSave = new Button();
            btnCancel = new Button();
            tabControl = new TabControl();
            MessageServerTabPage = new TabPage();
            DBConnectionStringTextBox = new TextBox();
            label1 = new Label();
            RestaJetMenuIDTextBox = new TextBox();
            label2 = new Label();
            tabControl.SuspendLayout();
            MessageServerTabPage.SuspendLayout();
            SuspendLayout();
            btnTestConnection.Location = new System.Drawing.Point(10, 128);
            btnTestConnection.Name = "btnTestConnection";
            btnTestConnection.Size = new System.Drawing.Size(137, 41);
            btnTestConnection.TabIndex = 3;
            btnTestConnection.Text = "Test Connection";
            btnTestConnection.UseVisualStyleBackColor = true;
            btnTestConnection.Click += TestButton_Click;
            btnSave.Location = new System.Drawing.Point(319, 128);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(100, 41);
            btnSave.TabIndex = 4;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += SaveButton_Click;
            btnCancel.Location = new System.Drawing.Point(425, 128);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(100, 41);
            btnCancel.TabIndex = 5;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += BtnCancel_Click;
            tabControl.Controls.Add(MessageServerTabPage);
            tabControl.Location = new System.Drawing.Point(12, 12);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new System.Drawing.Size(517, 110);
            tabControl.TabIndex = 59;
            MessageServerTabPage.Controls.Add(RestaJetMenuIDTextBox);
            MessageServerTabPage.Controls.Add(label2);
            MessageServerTabPage.Controls.Add(DBConnectionStringTextBox);
            MessageServerTabPage.Controls.Add(label1);
            MessageServerTabPage.Location = new System.Drawing.Point(4, 22);
            MessageServerTabPage.Name = "MessageServerTabPage";
            MessageServerTabPage.Padding = new Padding(3);
            MessageServerTabPage.Size = new System.Drawing.Size(509, 84);
            MessageServerTabPage.TabIndex = 6;
            MessageServerTabPage.Text = "General";
            MessageServerTabPage.UseVisualStyleBackColor = true;
            DBConnectionStringTextBox.Location = new System.Drawing.Point(133, 11);
            DBConnectionStringTextBox.Name = "DBConnectionStringTextBox";
            DBConnectionStringTextBox.Size = new System.Drawing.Size(367, 20);
            DBConnectionStringTextBox.TabIndex = 11;
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(6, 14);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(109, 13);
            label1.TabIndex = 10;
            label1.Text = "DB Connection String";
            RestaJetMenuIDTextBox.Location = new System.Drawing.Point(133, 42);
            RestaJetMenuIDTextBox.Name = "RestaJetMenuIDTextBox";
            RestaJetMenuIDTextBox.Size = new System.Drawing.Size(112, 20);
            RestaJetMenuIDTextBox.TabIndex = 93;
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(6, 45);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(93, 13);
            label2.TabIndex = 92;
            label2.Text = "RestaJet Menu ID";
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(537, 180);
            Controls.Add(tabControl);
            Controls.Add(btnCancel);
            Controls.Add(btnSave);
            Controls.Add(btnTestConnection);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "JaldeTorPosIntegrationSettingsScreen";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = " JaldeTor";
            Load += JaldeTorPosIntegrationSettings_Load;
            tabControl.ResumeLayout(false);
            MessageServerTabPage.ResumeLayout(false);
            MessageServerTabPage.PerformLayout();
            ResumeLayout(false);

        }
    }
}
