/*
 * Modal dialog that collects a rejection reason, offering the favourites split from
 * AppSettings.OrderRejectReasons without empty entries or duplicates; OK stays disabled until the
 * typed or picked text is not blank. The caller reads RejectReason and AddToFavourites after an OK
 * result, and nothing is saved here.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Zaldaro.Desktop.Alert.Helper;

namespace Zaldaro.Desktop.Alert.Screens
{
    /// <summary>
    /// Asks for the reason an order is rejected, offering the favourite reasons kept in
    /// AppSettings.OrderRejectReasons, and whether to keep this one among them.
    /// </summary>
    public class OrderRejectScreen : Form
    {
        private ComboBox cbxReason;
        private CheckBox cbxAddToFavourites;
        private Button btnOk;
        private Button btnCancel;

        public OrderRejectScreen()
        {
            InitializeComponent();
            Text = Lang.Get(LangKey.REJECT);
            btnOk.Text = Lang.Get(LangKey.OK);
            btnCancel.Text = Lang.Get(LangKey.CANCEL);
            cbxAddToFavourites.Text = Lang.Get(LangKey.ADD_TO_FAVOURITES);
            // Each favourite ends in ';'.
            cbxReason.Items.AddRange(AppSettings.Current.OrderRejectReasons.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Distinct().ToArray());
        }

        /// <summary>
        /// Trimmed, so "  late  " gives "late" and a text of spaces gives an empty reason.
        /// </summary>
        public string RejectReason => cbxReason.Text.Trim();

        public bool AddToFavourites => cbxAddToFavourites.Checked;

        private void cbxReason_TextChanged(object sender, EventArgs e)
        {
            btnOk.Enabled = RejectReason.Length > 0;
        }

        private void InitializeComponent()
        {
            this.cbxReason = new System.Windows.Forms.ComboBox();
            this.cbxAddToFavourites = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbxReason
            // 
            this.cbxReason.Location = new System.Drawing.Point(12, 12);
            this.cbxReason.Name = "cbxReason";
            this.cbxReason.Size = new System.Drawing.Size(336, 21);
            this.cbxReason.TabIndex = 0;
            this.cbxReason.TextChanged += new System.EventHandler(this.cbxReason_TextChanged);
            // 
            // cbxAddToFavourites
            // 
            this.cbxAddToFavourites.Location = new System.Drawing.Point(12, 42);
            this.cbxAddToFavourites.Name = "cbxAddToFavourites";
            this.cbxAddToFavourites.Size = new System.Drawing.Size(336, 20);
            this.cbxAddToFavourites.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Enabled = false;
            this.btnOk.Location = new System.Drawing.Point(188, 72);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 26);
            this.btnOk.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(273, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 26);
            this.btnCancel.TabIndex = 3;
            // 
            // OrderRejectScreen
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 110);
            this.Controls.Add(this.cbxReason);
            this.Controls.Add(this.cbxAddToFavourites);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderRejectScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
