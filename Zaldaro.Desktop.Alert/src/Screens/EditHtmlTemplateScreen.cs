/*
 * Lets the user edit a print template as raw text in a monospaced box. The constructor takes the
 * file name from PrintService by template type. It loads the user's copy from AppDataFolder if
 * that exists, or else the embedded resource of the same name. Save writes the text to the user's
 * file and closes the screen, and Cancel closes it without writing.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Zaldaro.Desktop.Alert.DTO;
using Zaldaro.Desktop.Alert.Helper;
using Zaldaro.Desktop.Alert.Services;

namespace Zaldaro.Desktop.Alert.Screens
{
    /// <summary>
    /// Edits the order or reservation print template: the user's own file in AppDataFolder, or
    /// else the embedded one, saved as the file that PrintService then prefers.
    /// </summary>
    public class EditHtmlTemplateScreen : Form
    {
        private readonly string _fileName;
        private TextBox txtTemplate;
        private Button btnSave;
        private Button btnCancel;

        public EditHtmlTemplateScreen(TemplateType templateType)
        {
            InitializeComponent();
            string name = templateType == TemplateType.Order ? PrintService.PrintOrderFileName : PrintService.PrintReservationFileName;
            _fileName = Path.Combine(Program.AppDataFolder, name);
            Text = Lang.Get(templateType == TemplateType.Order ? LangKey.ORDER_TEMPLATE : LangKey.RESERVATION_TEMPLATE);
            btnSave.Text = Lang.Get(LangKey.OK);
            btnCancel.Text = Lang.Get(LangKey.CANCEL);

            if (File.Exists(_fileName))
            {
                txtTemplate.Text = File.ReadAllText(_fileName);
            }
            else
            {
                // The resource name is the namespace, then Resources, then the file name. If no
                // resource matches, GetManifestResourceStream returns null and the StreamReader
                // constructor throws.
                using (var reader = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zaldaro.Desktop.Alert.Resources." + name)))
                {
                    txtTemplate.Text = reader.ReadToEnd();
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            File.WriteAllText(_fileName, txtTemplate.Text);
            Close();
        }

        private void InitializeComponent()
        {
            this.txtTemplate = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtTemplate
            // 
            this.txtTemplate.AcceptsReturn = true;
            this.txtTemplate.AcceptsTab = true;
            this.txtTemplate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtTemplate.Font = new System.Drawing.Font("Courier New", 9F);
            this.txtTemplate.Location = new System.Drawing.Point(12, 12);
            this.txtTemplate.Multiline = true;
            this.txtTemplate.Name = "txtTemplate";
            this.txtTemplate.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtTemplate.Size = new System.Drawing.Size(760, 500);
            this.txtTemplate.TabIndex = 0;
            this.txtTemplate.WordWrap = false;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnSave.Location = new System.Drawing.Point(616, 522);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 28);
            this.btnSave.TabIndex = 1;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(697, 522);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 2;
            // 
            // EditHtmlTemplateScreen
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.txtTemplate);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Name = "EditHtmlTemplateScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
