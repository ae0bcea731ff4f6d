/*
 * Shows the application settings in a dialog with two tabs and copies values between the controls
 * and the shared AppSettings.Current object. The constructor localizes the captions. The Load
 * handler fills lists and controls from the stored values, and the OK handler writes them back,
 * checks the numeric fields and saves. A failed check calls AppSettings.Reload, so partly written
 * values never stay in the shared object. Several combo boxes use item position as the stored
 * value, so the order of items added in Load must match the index checks in the OK handler.
 */
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using Zaldaro.Desktop.Alert.DTO;
using Zaldaro.Desktop.Alert.Enums;
using Zaldaro.Desktop.Alert.Helper;

namespace Zaldaro.Desktop.Alert.Screens
{
    /// <summary>
    /// Settings window that loads from AppSettings.Current on Load and writes back only through OK,
    /// except the auto-accept checkbox, which saves on every change.
    /// </summary>
    public class SettingsScreen : Form
    {
        /// <summary>
        /// Localized texts from Lang replace the designer's default captions, so these assignments
        /// must come after InitializeComponent.
        /// </summary>
        public SettingsScreen()
        {
            InitializeComponent();

            Text = Lang.Get(LangKey.SETTINGS);
            tabPagePrinter.Text = Lang.Get(LangKey.PRINTER);
            tabPageOther.Text = Lang.Get(LangKey.OTHER);

            rbtnStandardPrinter.Text = Lang.Get(LangKey.STANDARD_PRINTER);
            rbtnESCPOSPrinter.Text = Lang.Get(LangKey.POS_PRINTER);
            cbxCustomSize.Text = Lang.Get(LangKey.USE_CUSTOM_SIZE);
            lblCustomWidth.Text = Lang.Get(LangKey.CUSTOM_WIDTH_MM);
            lblCustomLeftMargin.Text = Lang.Get(LangKey.CUSTOM_LEFT_MARGIN_MM);
            lblCharsPerLine.Text = Lang.Get(LangKey.CHARS_PER_LINE);
            lblEncoding.Text = Lang.Get(LangKey.ENCODING);
            cbxAutoPrint.Text = Lang.Get(LangKey.AUTO_PRINT_ACCEPTED);
            lblCopies.Text = Lang.Get(LangKey.NUMBER_OF_COPIES);
            btnEditOrderTamplate.Text = Lang.Get(LangKey.ORDER_TEMPLATE);
            btnEditReservationTemplate.Text = Lang.Get(LangKey.RESERVATION_TEMPLATE);

            cbxAlertMute.Text = Lang.Get(LangKey.ALERT_MUTE);
            cbxHideAlertPopup.Text = Lang.Get(LangKey.HIDE_ALERT_POPUP);
            btnOk.Text = Lang.Get(LangKey.OK);
            btnCancel.Text = Lang.Get(LangKey.CANCEL);

            cbxAutoAccept.Text = Lang.Get(LangKey.AUTO_ACCEPT_ORDERS);
            // Each time label joins two localized strings, so if the delivery text is "Delivery"
            // and the short-minute text is "min", the label reads "Delivery (min)".
            lblAutoAcceptDeliveryTime.Text = string.Format("{0} ({1})", Lang.Get(LangKey.ORDER_METHOD_DELIVERY), Lang.Get(LangKey.MINUTE_SHORT));
            lblAutoAcceptPickupTime.Text = string.Format("{0} ({1})", Lang.Get(LangKey.ORDER_METHOD_PICKUP), Lang.Get(LangKey.MINUTE_SHORT));
            lblAutoAcceptEatInTime.Text = string.Format("{0} ({1})", Lang.Get(LangKey.ORDER_METHOD_EATIN), Lang.Get(LangKey.MINUTE_SHORT));
            lblAutoAcceptTableOrderTime.Text = string.Format("{0} ({1})", Lang.Get(LangKey.ORDER_METHOD_TABLEORDER), Lang.Get(LangKey.MINUTE_SHORT));

            cbxUseTrunkPrefix.Text = Lang.Get(LangKey.USE_TRUNK_PREFIX);
            cbxEnableApiServer.Text = Lang.Get(LangKey.ENABLE_API_SERVER);
            lblApiServerUrl.Text = Lang.Get(LangKey.API_SERVER_URL);
        }

        /// <summary>
        /// Runs once per window instance, after the constructor and before the window is first
        /// shown. The printer and encoding lists are filled here, so they reflect the printers
        /// installed when the window opens.
        /// </summary>
        private void SettingsScreen_Load(object sender, EventArgs e)
        {
            // Index 0 is the localized default-printer entry, not a real printer. OK saves it as
            // an empty string, and Load maps an empty or no-longer-installed printer back to it.
            cbxPrinter.Items.Add(Lang.Get(LangKey.DEFAULT_PRINTER));
            // InstalledPrinters yields printer names as strings, and those names are what OK later
            // stores in AppSettings.Current.Printer.
            foreach (String printer in PrinterSettings.InstalledPrinters)
            {
                cbxPrinter.Items.Add(printer);
            }

            // The name must match an item exactly, so a stored "Kitchen" printer that has since
            // been removed falls through to index 0.
            if (!string.IsNullOrEmpty(AppSettings.Current.Printer) && cbxPrinter.Items.Contains(AppSettings.Current.Printer))
            {
                cbxPrinter.SelectedIndex = cbxPrinter.Items.IndexOf(AppSettings.Current.Printer);
            }
            else
            {
                cbxPrinter.SelectedIndex = 0;
            }

            // Both radio buttons are set from the same flag, so exactly one of them starts
            // checked.
            rbtnStandardPrinter.Checked = !AppSettings.Current.PosPrinter;
            rbtnESCPOSPrinter.Checked = AppSettings.Current.PosPrinter;

            cbxCustomSize.Checked = AppSettings.Current.UseCustomPrinterSize;

            // Width and margin are shown only when custom size is stored. Otherwise the boxes stay
            // blank and OK stores zeros.
            if (cbxCustomSize.Checked)
            {
                // The "0" format writes the number with no decimal places, which matches the
                // whole-number parsing in btnOk_Click.
                txtCustomWidth.Text = AppSettings.Current.PrinterWidth.ToString("0");
                txtCustomLeftMargin.Text = AppSettings.Current.PrinterLeftMargin.ToString("0");
            }

            cbxAutoAccept.Checked = AppSettings.Current.AutoOrderAccept;
            // Setting Checked to true above fires CbxAutoAccept_CheckedChanged, which also saves
            // settings while the form is still loading.
            if (cbxAutoAccept.Checked)
            {
                // Load sets the enabled state here as well as in the event handler, because
                // CheckedChanged fires only when the value changes. A stored false leaves the box
                // unchanged, so the handler never runs and the time boxes would otherwise keep
                // their designer state.
                txtAutoAcceptDeliveryTime.Enabled = true;
                txtAutoAcceptPickupTime.Enabled = true;
                txtAutoAcceptEatInTime.Enabled = true;
                txtAutoAcceptTableOrderTime.Enabled = true;
            }
            else
            {
                txtAutoAcceptDeliveryTime.Enabled = false;
                txtAutoAcceptPickupTime.Enabled = false;
                txtAutoAcceptEatInTime.Enabled = false;
                txtAutoAcceptTableOrderTime.Enabled = false;
            }
            // A null time shows as an empty box, because a null Nullable<int> gives an empty
            // string from ToString.
            txtAutoAcceptDeliveryTime.Text = AppSettings.Current.AutoAcceptDeliveryTime.ToString();
            txtAutoAcceptPickupTime.Text = AppSettings.Current.AutoAcceptPickupTime.ToString();
            txtAutoAcceptEatInTime.Text = AppSettings.Current.AutoAcceptEatInTime.ToString();
            txtAutoAcceptTableOrderTime.Text = AppSettings.Current.AutoAcceptTableOrderTime.ToString();

            // Shown in the same whole-number form that btnOk_Click expects to parse.
            txtCharsPerLine.Text = AppSettings.Current.CharsPerLine.ToString("0");

            // The BindingSource wraps the code table as the combo box's item list, so
            // SelectedValue can then be set and read by code page.
            var encodings = new CharacterCodeTable();
            cbxEncoding.DataSource = new BindingSource(encodings, null);
            // Items bind by CodePage (ValueMember) and display Name, so the stored encoding is a
            // code page number.
            cbxEncoding.SelectedValue = AppSettings.Current.Encoding;

            cbxAutoPrint.Checked = AppSettings.Current.AutoPrint;

            // The stored copy count appears as plain digits, and OK accepts it back only within
            // the byte range.
            txtCopies.Text = AppSettings.Current.PrintCopies.ToString("0");

            // The order of these items is the mapping: index 0 is LocalFile, and any other index
            // is Server, both here and in btnOk_Click.
            cbxPrintTemplateSource.Items.Add("Local File");
            cbxPrintTemplateSource.Items.Add("Server");

            // Any stored source other than LocalFile selects the Server entry.
            if (AppSettings.Current.PrintTemplateSource == PrintTemplateSource.LocalFile)
            {
                cbxPrintTemplateSource.SelectedIndex = 0;
            }
            else
            {
                cbxPrintTemplateSource.SelectedIndex = 1;
            }

            cbxAlertMute.Checked = AppSettings.Current.AlertMute;
            // If HideAlertPopup is stored as true, its CheckedChanged handler runs here and forces
            // AlertMute on, overriding the value set just above.
            cbxHideAlertPopup.Checked = AppSettings.Current.HideAlertPopup;

            // Index order (none, SambaPOS, JaldeTor) must match the switch in btnOk_Click. A stored
            // value matching neither case leaves no selection, and OK then keeps the stored value
            // unchanged.
            cbxPosIntegration.Items.Add(Lang.Get(LangKey.NONE));
            cbxPosIntegration.Items.Add("SambaPOS");
            cbxPosIntegration.Items.Add("JaldeTor");
            var posIntegrationType = AppSettings.Current.PosIntegrationType;
            if (posIntegrationType == null)
            {
                cbxPosIntegration.SelectedIndex = 0;
            }
            else
            {
                switch (posIntegrationType.Value)
                {
                    case (int)PosIntegrationType.SambaPos:
                        cbxPosIntegration.SelectedIndex = 1;
                        break;
                    case (int)PosIntegrationType.JaldeTor:
                        cbxPosIntegration.SelectedIndex = 2;
                        break;
                }
            }

            // The trunk prefix, API server flag and URL copy straight across, with no derived
            // state.
            cbxUseTrunkPrefix.Checked = AppSettings.Current.UsePhoneTrunkPrefix;
            cbxEnableApiServer.Checked = AppSettings.Current.EnableApiServer;
            txtApiServerUrl.Text = AppSettings.Current.ApiServerUrl;
        }

        /// <summary>
        /// Only closes the window. Apart from the auto-accept toggle, nothing has been written to
        /// AppSettings.Current before OK, so the stored values stay as they were.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each invalid number shows a warning and returns before Save, so the window stays open
        /// for correction. Values already assigned to AppSettings.Current before the failed check
        /// are dropped by reading the saved settings again.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // These two are written before any validation. If a later check fails, Reload restores
            // their stored values.
            AppSettings.Current.PosPrinter = rbtnESCPOSPrinter.Checked;
            if (cbxPrinter.SelectedIndex == 0)
                AppSettings.Current.Printer = string.Empty;
            else
                AppSettings.Current.Printer = cbxPrinter.Text;

            if (cbxCustomSize.Checked)
            {
                int width;
                int leftMargin;

                // Both fields must parse before any of the three custom-size settings is written.
                if (int.TryParse(txtCustomWidth.Text, out width) &&
                    int.TryParse(txtCustomLeftMargin.Text, out leftMargin))
                {
                    // This branch runs only while the box is checked, so the value written here is
                    // always true.
                    AppSettings.Current.UseCustomPrinterSize = cbxCustomSize.Checked;
                    AppSettings.Current.PrinterWidth = width;
                    AppSettings.Current.PrinterLeftMargin = leftMargin;
                }
                else
                {
                    // Reload runs before the warning, so the shared settings are already restored
                    // while the message is open. The controls still hold the user's input for
                    // correction.
                    AppSettings.Reload();
                    MessageBox.Show(Lang.Get(LangKey.INVALID_PARAMETER), Lang.Get(LangKey.WARNING), MessageBoxButtons.OK);
                    return;
                }
            }
            else
            {
                AppSettings.Current.UseCustomPrinterSize = false;
                AppSettings.Current.PrinterWidth = 0;
                AppSettings.Current.PrinterLeftMargin = 0;
            }

            // Any Int32 passes this check, so "0" or "-5" is stored as typed, while "12.5" or an
            // empty box triggers the warning.
            int charsPerLine;
            if (int.TryParse(txtCharsPerLine.Text, out charsPerLine))
            {
                AppSettings.Current.CharsPerLine = charsPerLine;
            }
            else
            {
                AppSettings.Reload();
                MessageBox.Show(Lang.Get(LangKey.INVALID_PARAMETER), Lang.Get(LangKey.WARNING), MessageBoxButtons.OK);
                return;
            }

            // Convert.ToInt32 of a null SelectedValue returns 0, so with nothing selected the
            // stored encoding becomes 0.
            AppSettings.Current.Encoding = Convert.ToInt32(cbxEncoding.SelectedValue);
            AppSettings.Current.AutoPrint = cbxAutoPrint.Checked;

            byte printCopies;
            // Copies parse as a byte, so only 0 to 255 is accepted. For example, "300" or "-1"
            // triggers the warning, while "0" is accepted.
            if (byte.TryParse(txtCopies.Text, out printCopies))
            {
                AppSettings.Current.PrintCopies = printCopies;
            }
            else
            {
                AppSettings.Reload();
                MessageBox.Show(Lang.Get(LangKey.INVALID_PARAMETER), Lang.Get(LangKey.WARNING), MessageBoxButtons.OK);
                return;
            }

            // Load always selects index 0 or 1, so only these two values can be written here.
            AppSettings.Current.PrintTemplateSource = cbxPrintTemplateSource.SelectedIndex == 0 ?
                PrintTemplateSource.LocalFile :
                PrintTemplateSource.Server;

            AppSettings.Current.AlertMute = cbxAlertMute.Checked;
            // HideAlertPopup is written after AlertMute, but the two come from separate
            // checkboxes. The forced mute comes from the checkbox handler, not from this order.
            AppSettings.Current.HideAlertPopup = cbxHideAlertPopup.Checked;

            // An empty or non-numeric time becomes null without a warning, unlike the printer
            // fields.
            if (cbxAutoAccept.Checked)
            {
                int time;
                // The same variable serves all four parses, and each ternary reads it right after
                // its own TryParse. For example, "15" stores 15, "-3" stores -3, and "abc" stores
                // null.
                AppSettings.Current.AutoAcceptDeliveryTime = int.TryParse(txtAutoAcceptDeliveryTime.Text, out time) ? time : (int?)null;
                AppSettings.Current.AutoAcceptPickupTime = int.TryParse(txtAutoAcceptPickupTime.Text, out time) ? time : (int?)null;
                AppSettings.Current.AutoAcceptEatInTime = int.TryParse(txtAutoAcceptEatInTime.Text, out time) ? time : (int?)null;
                AppSettings.Current.AutoAcceptTableOrderTime = int.TryParse(txtAutoAcceptTableOrderTime.Text, out time) ? time : (int?)null;
            }
            else
            {
                // Clearing all four times when auto-accept is off means the next Load shows four
                // empty boxes.
                AppSettings.Current.AutoAcceptDeliveryTime = null;
                AppSettings.Current.AutoAcceptPickupTime = null;
                AppSettings.Current.AutoAcceptEatInTime = null;
                AppSettings.Current.AutoAcceptTableOrderTime = null;
            }

            // A SelectedIndex of -1 (nothing selected) matches no case, leaving PosIntegrationType
            // as it was.
            switch (cbxPosIntegration.SelectedIndex)
            {
                case 0:
                    AppSettings.Current.PosIntegrationType = null;
                    break;
                case 1:
                    AppSettings.Current.PosIntegrationType = (int?)PosIntegrationType.SambaPos;
                    break;
                case 2:
                    AppSettings.Current.PosIntegrationType = (int?)PosIntegrationType.JaldeTor;
                    break;
            }

            AppSettings.Current.UsePhoneTrunkPrefix = cbxUseTrunkPrefix.Checked;
            AppSettings.Current.EnableApiServer = cbxEnableApiServer.Checked;
            // The URL is stored exactly as typed, with no format check.
            AppSettings.Current.ApiServerUrl = txtApiServerUrl.Text;

            // Save runs before MainScreen.SettingsUpdated so that the main screen reacts to values
            // already persisted.
            AppSettings.Current.Save();

            MainScreen.Instance.SettingsUpdated();

            // Close raises FormClosed, which runs SettingsScreen_FormClosed after the save and the
            // main screen update.
            Close();
        }

        private void SettingsScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the reference MainScreen holds to this window once it has closed, whether by
            // OK, Cancel or the title bar.
            MainScreen.SettingsScreenInstance = null;
        }

        /// <summary>
        /// Hiding the popup also forces the sound off and locks that checkbox. Unhiding only
        /// unlocks it and leaves the mute state as it is.
        /// </summary>
        private void cbxHideAlertPopup_CheckedChanged(object sender, EventArgs e)
        {
            // This handler also runs during Load when a stored true is applied, so the mute box
            // can start checked and disabled.
            if (cbxHideAlertPopup.Checked)
            {
                cbxAlertMute.Checked = true;
                cbxAlertMute.Enabled = false;
            }
            else
            {
                cbxAlertMute.Enabled = true;
            }
        }

        private void btnEditOrderTemplate_Click(object sender, EventArgs e)
        {
            var editHtmlTemplateScreen = new EditHtmlTemplateScreen(TemplateType.Order);
            editHtmlTemplateScreen.ShowDialog();
        }

        private void btnEditReservationTemplate_Click(object sender, EventArgs e)
        {
            var editHtmlTemplateScreen = new EditHtmlTemplateScreen(TemplateType.Reservation);
            editHtmlTemplateScreen.ShowDialog();
        }

        /// <summary>
        /// Writes AutoOrderAccept and saves at once, so this toggle persists even if the window is
        /// then cancelled. The time boxes are enabled only while it is checked, matching Load.
        /// </summary>
        private void CbxAutoAccept_CheckedChanged(object sender, EventArgs e)
        {
            AppSettings.Current.AutoOrderAccept = cbxAutoAccept.Checked;
            if (cbxAutoAccept.Checked)
            {
                txtAutoAcceptDeliveryTime.Enabled = true;
                txtAutoAcceptPickupTime.Enabled = true;
                txtAutoAcceptEatInTime.Enabled = true;
                txtAutoAcceptTableOrderTime.Enabled = true;
            }
            else
            {
                txtAutoAcceptDeliveryTime.Enabled = false;
                txtAutoAcceptPickupTime.Enabled = false;
                txtAutoAcceptEatInTime.Enabled = false;
                txtAutoAcceptTableOrderTime.Enabled = false;
            }

            AppSettings.Current.Save();
        }

        /// <summary>
        /// The designer wires the order template button to this handler. The using block disposes
        /// the editor after ShowDialog returns, because a form shown modally is hidden rather than
        /// disposed when it closes.
        /// </summary>
        private void btnEditOrderTamplate_Click(object sender, EventArgs e)
        {
            using (var editHtmlTemplateScreen = new EditHtmlTemplateScreen(TemplateType.Order))
            {
                editHtmlTemplateScreen.ShowDialog();
            }
        }

        /// <summary>
        /// Same as the order template handler, but opens the editor for reservation templates. This
        /// is the handler the designer wires to the reservation button.
        /// </summary>
        private void btnEditReservationTemplate_Click_1(object sender, EventArgs e)
        {
            using (var editHtmlTemplateScreen = new EditHtmlTemplateScreen(TemplateType.Reservation))
            {
                editHtmlTemplateScreen.ShowDialog();
            }
        }

        #region Form Designer

        /// <summary>
        /// The components container is disposed only on an explicit Dispose call and only when it
        /// has been set. Base disposal of the controls always follows.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Creates and places every control and sets the fallback captions that the constructor
        /// replaces with localized text. It also wires the Click, CheckedChanged, Load and
        /// FormClosed handlers and makes btnOk the AcceptButton, so Enter triggers OK. The layout
        /// is suspended during setup and resumed at the end, so positions are computed once.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPagePrinter = new System.Windows.Forms.TabPage();
            this.cbxEncoding = new System.Windows.Forms.ComboBox();
            this.lblEncoding = new System.Windows.Forms.Label();
            this.lblCharsPerLine = new System.Windows.Forms.Label();
            this.txtCharsPerLine = new System.Windows.Forms.TextBox();
            this.txtCopies = new System.Windows.Forms.TextBox();
            this.lblCopies = new System.Windows.Forms.Label();
            this.cbxAutoPrint = new System.Windows.Forms.CheckBox();
            this.cbxPrinter = new System.Windows.Forms.ComboBox();
            this.txtCustomLeftMargin = new System.Windows.Forms.TextBox();
            this.lblCustomLeftMargin = new System.Windows.Forms.Label();
            this.txtCustomWidth = new System.Windows.Forms.TextBox();
            this.lblCustomWidth = new System.Windows.Forms.Label();
            this.cbxCustomSize = new System.Windows.Forms.CheckBox();
            this.rbtnESCPOSPrinter = new System.Windows.Forms.RadioButton();
            this.rbtnStandardPrinter = new System.Windows.Forms.RadioButton();
            this.tabPageOther = new System.Windows.Forms.TabPage();
            this.lblApiServerUrl = new System.Windows.Forms.Label();
            this.txtApiServerUrl = new System.Windows.Forms.TextBox();
            this.cbxEnableApiServer = new System.Windows.Forms.CheckBox();
            this.cbxUseTrunkPrefix = new System.Windows.Forms.CheckBox();
            this.lblPosIntegration = new System.Windows.Forms.Label();
            this.lblAutoAcceptTableOrderTime = new System.Windows.Forms.Label();
            this.txtAutoAcceptTableOrderTime = new System.Windows.Forms.TextBox();
            this.lblAutoAcceptEatInTime = new System.Windows.Forms.Label();
            this.txtAutoAcceptEatInTime = new System.Windows.Forms.TextBox();
            this.lblAutoAcceptPickupTime = new System.Windows.Forms.Label();
            this.txtAutoAcceptPickupTime = new System.Windows.Forms.TextBox();
            this.lblAutoAcceptDeliveryTime = new System.Windows.Forms.Label();
            this.txtAutoAcceptDeliveryTime = new System.Windows.Forms.TextBox();
            this.cbxAutoAccept = new System.Windows.Forms.CheckBox();
            this.lblPOS = new System.Windows.Forms.Label();
            this.cbxPosIntegration = new System.Windows.Forms.ComboBox();
            this.cbxHideAlertPopup = new System.Windows.Forms.CheckBox();
            this.cbxAlertMute = new System.Windows.Forms.CheckBox();
            this.btnEditOrderTamplate = new System.Windows.Forms.Button();
            this.btnEditReservationTemplate = new System.Windows.Forms.Button();
            this.lblPrintTemplateSource = new System.Windows.Forms.Label();
            this.cbxPrintTemplateSource = new System.Windows.Forms.ComboBox();
            this.tabControlMain.SuspendLayout();
            this.tabPagePrinter.SuspendLayout();
            this.tabPageOther.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(218, 449);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 33);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Tamam";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(299, 449);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 33);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "İptal";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPagePrinter);
            this.tabControlMain.Controls.Add(this.tabPageOther);
            this.tabControlMain.Location = new System.Drawing.Point(12, 12);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(363, 431);
            this.tabControlMain.TabIndex = 5;
            // 
            // tabPagePrinter
            // 
            this.tabPagePrinter.Controls.Add(this.cbxPrintTemplateSource);
            this.tabPagePrinter.Controls.Add(this.lblPrintTemplateSource);
            this.tabPagePrinter.Controls.Add(this.btnEditReservationTemplate);
            this.tabPagePrinter.Controls.Add(this.btnEditOrderTamplate);
            this.tabPagePrinter.Controls.Add(this.cbxEncoding);
            this.tabPagePrinter.Controls.Add(this.lblEncoding);
            this.tabPagePrinter.Controls.Add(this.lblCharsPerLine);
            this.tabPagePrinter.Controls.Add(this.txtCharsPerLine);
            this.tabPagePrinter.Controls.Add(this.txtCopies);
            this.tabPagePrinter.Controls.Add(this.lblCopies);
            this.tabPagePrinter.Controls.Add(this.cbxAutoPrint);
            this.tabPagePrinter.Controls.Add(this.cbxPrinter);
            this.tabPagePrinter.Controls.Add(this.txtCustomLeftMargin);
            this.tabPagePrinter.Controls.Add(this.lblCustomLeftMargin);
            this.tabPagePrinter.Controls.Add(this.txtCustomWidth);
            this.tabPagePrinter.Controls.Add(this.lblCustomWidth);
            this.tabPagePrinter.Controls.Add(this.cbxCustomSize);
            this.tabPagePrinter.Controls.Add(this.rbtnESCPOSPrinter);
            this.tabPagePrinter.Controls.Add(this.rbtnStandardPrinter);
            this.tabPagePrinter.Location = new System.Drawing.Point(4, 22);
            this.tabPagePrinter.Name = "tabPagePrinter";
            this.tabPagePrinter.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePrinter.Size = new System.Drawing.Size(355, 405);
            this.tabPagePrinter.TabIndex = 0;
            this.tabPagePrinter.Text = "Yazıcı";
            this.tabPagePrinter.UseVisualStyleBackColor = true;
            // 
            // cbxEncoding
            // 
            this.cbxEncoding.DisplayMember = "Name";
            this.cbxEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxEncoding.FormattingEnabled = true;
            this.cbxEncoding.Location = new System.Drawing.Point(147, 220);
            this.cbxEncoding.Name = "cbxEncoding";
            this.cbxEncoding.Size = new System.Drawing.Size(191, 21);
            this.cbxEncoding.TabIndex = 26;
            this.cbxEncoding.ValueMember = "CodePage";
            // 
            // lblEncoding
            // 
            this.lblEncoding.AutoSize = true;
            this.lblEncoding.Location = new System.Drawing.Point(144, 199);
            this.lblEncoding.Name = "lblEncoding";
            this.lblEncoding.Size = new System.Drawing.Size(98, 13);
            this.lblEncoding.TabIndex = 25;
            this.lblEncoding.Text = "Karakter Kodlaması";
            // 
            // lblCharsPerLine
            // 
            this.lblCharsPerLine.AutoSize = true;
            this.lblCharsPerLine.Location = new System.Drawing.Point(144, 170);
            this.lblCharsPerLine.Name = "lblCharsPerLine";
            this.lblCharsPerLine.Size = new System.Drawing.Size(101, 13);
            this.lblCharsPerLine.TabIndex = 23;
            this.lblCharsPerLine.Text = "Satır Karakter Sayısı";
            // 
            // txtCharsPerLine
            // 
            this.txtCharsPerLine.Location = new System.Drawing.Point(270, 165);
            this.txtCharsPerLine.Name = "txtCharsPerLine";
            this.txtCharsPerLine.Size = new System.Drawing.Size(68, 20);
            this.txtCharsPerLine.TabIndex = 24;
            // 
            // txtCopies
            // 
            this.txtCopies.Location = new System.Drawing.Point(130, 276);
            this.txtCopies.Name = "txtCopies";
            this.txtCopies.Size = new System.Drawing.Size(68, 20);
            this.txtCopies.TabIndex = 29;
            // 
            // lblCopies
            // 
            this.lblCopies.AutoSize = true;
            this.lblCopies.Location = new System.Drawing.Point(16, 279);
            this.lblCopies.Name = "lblCopies";
            this.lblCopies.Size = new System.Drawing.Size(67, 13);
            this.lblCopies.TabIndex = 28;
            this.lblCopies.Text = "Kopya Sayısı";
            // 
            // cbxAutoPrint
            // 
            this.cbxAutoPrint.AutoSize = true;
            this.cbxAutoPrint.Location = new System.Drawing.Point(19, 253);
            this.cbxAutoPrint.Name = "cbxAutoPrint";
            this.cbxAutoPrint.Size = new System.Drawing.Size(185, 17);
            this.cbxAutoPrint.TabIndex = 27;
            this.cbxAutoPrint.Text = "Onay Verildiğinde Otomatik Yazdır";
            this.cbxAutoPrint.UseVisualStyleBackColor = true;
            // 
            // cbxPrinter
            // 
            this.cbxPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPrinter.FormattingEnabled = true;
            this.cbxPrinter.Location = new System.Drawing.Point(17, 20);
            this.cbxPrinter.Name = "cbxPrinter";
            this.cbxPrinter.Size = new System.Drawing.Size(321, 21);
            this.cbxPrinter.TabIndex = 15;
            // 
            // txtCustomLeftMargin
            // 
            this.txtCustomLeftMargin.Location = new System.Drawing.Point(270, 121);
            this.txtCustomLeftMargin.Name = "txtCustomLeftMargin";
            this.txtCustomLeftMargin.Size = new System.Drawing.Size(68, 20);
            this.txtCustomLeftMargin.TabIndex = 22;
            // 
            // lblCustomLeftMargin
            // 
            this.lblCustomLeftMargin.AutoSize = true;
            this.lblCustomLeftMargin.Location = new System.Drawing.Point(144, 124);
            this.lblCustomLeftMargin.Name = "lblCustomLeftMargin";
            this.lblCustomLeftMargin.Size = new System.Drawing.Size(100, 13);
            this.lblCustomLeftMargin.TabIndex = 21;
            this.lblCustomLeftMargin.Text = "Soldan Boşluk (mm)";
            // 
            // txtCustomWidth
            // 
            this.txtCustomWidth.Location = new System.Drawing.Point(270, 95);
            this.txtCustomWidth.Name = "txtCustomWidth";
            this.txtCustomWidth.Size = new System.Drawing.Size(68, 20);
            this.txtCustomWidth.TabIndex = 20;
            // 
            // lblCustomWidth
            // 
            this.lblCustomWidth.AutoSize = true;
            this.lblCustomWidth.Location = new System.Drawing.Point(144, 98);
            this.lblCustomWidth.Name = "lblCustomWidth";
            this.lblCustomWidth.Size = new System.Drawing.Size(69, 13);
            this.lblCustomWidth.TabIndex = 19;
            this.lblCustomWidth.Text = "Genişlik (mm)";
            // 
            // cbxCustomSize
            // 
            this.cbxCustomSize.AutoSize = true;
            this.cbxCustomSize.Location = new System.Drawing.Point(145, 69);
            this.cbxCustomSize.Name = "cbxCustomSize";
            this.cbxCustomSize.Size = new System.Drawing.Size(109, 17);
            this.cbxCustomSize.TabIndex = 18;
            this.cbxCustomSize.Text = "Özel Boyut Kullan";
            this.cbxCustomSize.UseVisualStyleBackColor = true;
            // 
            // rbtnESCPOSPrinter
            // 
            this.rbtnESCPOSPrinter.AutoSize = true;
            this.rbtnESCPOSPrinter.Location = new System.Drawing.Point(18, 166);
            this.rbtnESCPOSPrinter.Name = "rbtnESCPOSPrinter";
            this.rbtnESCPOSPrinter.Size = new System.Drawing.Size(73, 17);
            this.rbtnESCPOSPrinter.TabIndex = 17;
            this.rbtnESCPOSPrinter.TabStop = true;
            this.rbtnESCPOSPrinter.Text = "ESC/POS";
            this.rbtnESCPOSPrinter.UseVisualStyleBackColor = true;
            // 
            // rbtnStandardPrinter
            // 
            this.rbtnStandardPrinter.AutoSize = true;
            this.rbtnStandardPrinter.Location = new System.Drawing.Point(17, 68);
            this.rbtnStandardPrinter.Name = "rbtnStandardPrinter";
            this.rbtnStandardPrinter.Size = new System.Drawing.Size(65, 17);
            this.rbtnStandardPrinter.TabIndex = 16;
            this.rbtnStandardPrinter.TabStop = true;
            this.rbtnStandardPrinter.Text = "Standart";
            this.rbtnStandardPrinter.UseVisualStyleBackColor = true;
            // 
            // tabPageOther
            // 
            this.tabPageOther.Controls.Add(this.lblApiServerUrl);
            this.tabPageOther.Controls.Add(this.txtApiServerUrl);
            this.tabPageOther.Controls.Add(this.cbxEnableApiServer);
            this.tabPageOther.Controls.Add(this.cbxUseTrunkPrefix);
            this.tabPageOther.Controls.Add(this.lblPosIntegration);
            this.tabPageOther.Controls.Add(this.lblAutoAcceptTableOrderTime);
            this.tabPageOther.Controls.Add(this.txtAutoAcceptTableOrderTime);
            this.tabPageOther.Controls.Add(this.lblAutoAcceptEatInTime);
            this.tabPageOther.Controls.Add(this.txtAutoAcceptEatInTime);
            this.tabPageOther.Controls.Add(this.lblAutoAcceptPickupTime);
            this.tabPageOther.Controls.Add(this.txtAutoAcceptPickupTime);
            this.tabPageOther.Controls.Add(this.lblAutoAcceptDeliveryTime);
            this.tabPageOther.Controls.Add(this.txtAutoAcceptDeliveryTime);
            this.tabPageOther.Controls.Add(this.cbxAutoAccept);
            this.tabPageOther.Controls.Add(this.lblPOS);
            this.tabPageOther.Controls.Add(this.cbxPosIntegration);
            this.tabPageOther.Controls.Add(this.cbxHideAlertPopup);
            this.tabPageOther.Controls.Add(this.cbxAlertMute);
            this.tabPageOther.Location = new System.Drawing.Point(4, 22);
            this.tabPageOther.Name = "tabPageOther";
            this.tabPageOther.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOther.Size = new System.Drawing.Size(355, 405);
            this.tabPageOther.TabIndex = 1;
            this.tabPageOther.Text = "Diğer";
            this.tabPageOther.UseVisualStyleBackColor = true;
            // 
            // lblApiServerUrl
            // 
            this.lblApiServerUrl.Location = new System.Drawing.Point(35, 312);
            this.lblApiServerUrl.Name = "lblApiServerUrl";
            this.lblApiServerUrl.Size = new System.Drawing.Size(120, 13);
            this.lblApiServerUrl.TabIndex = 42;
            this.lblApiServerUrl.Text = "Sunucu Adresi";
            // 
            // txtApiServerUrl
            // 
            this.txtApiServerUrl.Location = new System.Drawing.Point(161, 307);
            this.txtApiServerUrl.Name = "txtApiServerUrl";
            this.txtApiServerUrl.Size = new System.Drawing.Size(177, 20);
            this.txtApiServerUrl.TabIndex = 43;
            // 
            // cbxEnableApiServer
            // 
            this.cbxEnableApiServer.AutoSize = true;
            this.cbxEnableApiServer.Location = new System.Drawing.Point(18, 284);
            this.cbxEnableApiServer.Name = "cbxEnableApiServer";
            this.cbxEnableApiServer.Size = new System.Drawing.Size(148, 17);
            this.cbxEnableApiServer.TabIndex = 41;
            this.cbxEnableApiServer.Text = "Api Sunucusunu Etkinliştir";
            this.cbxEnableApiServer.UseVisualStyleBackColor = true;
            // 
            // cbxUseTrunkPrefix
            // 
            this.cbxUseTrunkPrefix.AutoSize = true;
            this.cbxUseTrunkPrefix.Location = new System.Drawing.Point(18, 261);
            this.cbxUseTrunkPrefix.Name = "cbxUseTrunkPrefix";
            this.cbxUseTrunkPrefix.Size = new System.Drawing.Size(122, 17);
            this.cbxUseTrunkPrefix.TabIndex = 40;
            this.cbxUseTrunkPrefix.Text = "Telefon öneki kullan";
            this.cbxUseTrunkPrefix.UseVisualStyleBackColor = true;
            // 
            // lblPosIntegration
            // 
            this.lblPosIntegration.AutoSize = true;
            this.lblPosIntegration.Location = new System.Drawing.Point(15, 209);
            this.lblPosIntegration.Name = "lblPosIntegration";
            this.lblPosIntegration.Size = new System.Drawing.Size(82, 13);
            this.lblPosIntegration.TabIndex = 39;
            this.lblPosIntegration.Text = "POS Integration";
            // 
            // lblAutoAcceptTableOrderTime
            // 
            this.lblAutoAcceptTableOrderTime.Location = new System.Drawing.Point(35, 179);
            this.lblAutoAcceptTableOrderTime.Name = "lblAutoAcceptTableOrderTime";
            this.lblAutoAcceptTableOrderTime.Size = new System.Drawing.Size(120, 13);
            this.lblAutoAcceptTableOrderTime.TabIndex = 37;
            this.lblAutoAcceptTableOrderTime.Text = "Masaya Sipariş (dk)";
            // 
            // txtAutoAcceptTableOrderTime
            // 
            this.txtAutoAcceptTableOrderTime.Location = new System.Drawing.Point(161, 174);
            this.txtAutoAcceptTableOrderTime.Name = "txtAutoAcceptTableOrderTime";
            this.txtAutoAcceptTableOrderTime.Size = new System.Drawing.Size(48, 20);
            this.txtAutoAcceptTableOrderTime.TabIndex = 38;
            // 
            // lblAutoAcceptEatInTime
            // 
            this.lblAutoAcceptEatInTime.Location = new System.Drawing.Point(35, 150);
            this.lblAutoAcceptEatInTime.Name = "lblAutoAcceptEatInTime";
            this.lblAutoAcceptEatInTime.Size = new System.Drawing.Size(120, 13);
            this.lblAutoAcceptEatInTime.TabIndex = 35;
            this.lblAutoAcceptEatInTime.Text = "Gel Ye (dk)";
            // 
            // txtAutoAcceptEatInTime
            // 
            this.txtAutoAcceptEatInTime.Location = new System.Drawing.Point(161, 145);
            this.txtAutoAcceptEatInTime.Name = "txtAutoAcceptEatInTime";
            this.txtAutoAcceptEatInTime.Size = new System.Drawing.Size(48, 20);
            this.txtAutoAcceptEatInTime.TabIndex = 36;
            // 
            // lblAutoAcceptPickupTime
            // 
            this.lblAutoAcceptPickupTime.Location = new System.Drawing.Point(35, 121);
            this.lblAutoAcceptPickupTime.Name = "lblAutoAcceptPickupTime";
            this.lblAutoAcceptPickupTime.Size = new System.Drawing.Size(120, 13);
            this.lblAutoAcceptPickupTime.TabIndex = 33;
            this.lblAutoAcceptPickupTime.Text = "Gel Al (dk)";
            // 
            // txtAutoAcceptPickupTime
            // 
            this.txtAutoAcceptPickupTime.Location = new System.Drawing.Point(161, 116);
            this.txtAutoAcceptPickupTime.Name = "txtAutoAcceptPickupTime";
            this.txtAutoAcceptPickupTime.Size = new System.Drawing.Size(48, 20);
            this.txtAutoAcceptPickupTime.TabIndex = 34;
            // 
            // lblAutoAcceptDeliveryTime
            // 
            this.lblAutoAcceptDeliveryTime.Location = new System.Drawing.Point(35, 92);
            this.lblAutoAcceptDeliveryTime.Name = "lblAutoAcceptDeliveryTime";
            this.lblAutoAcceptDeliveryTime.Size = new System.Drawing.Size(120, 13);
            this.lblAutoAcceptDeliveryTime.TabIndex = 31;
            this.lblAutoAcceptDeliveryTime.Text = "Adrese Teslim (dk)";
            // 
            // txtAutoAcceptDeliveryTime
            // 
            this.txtAutoAcceptDeliveryTime.Location = new System.Drawing.Point(161, 87);
            this.txtAutoAcceptDeliveryTime.Name = "txtAutoAcceptDeliveryTime";
            this.txtAutoAcceptDeliveryTime.Size = new System.Drawing.Size(48, 20);
            this.txtAutoAcceptDeliveryTime.TabIndex = 32;
            // 
            // cbxAutoAccept
            // 
            this.cbxAutoAccept.AutoSize = true;
            this.cbxAutoAccept.Location = new System.Drawing.Point(18, 66);
            this.cbxAutoAccept.Name = "cbxAutoAccept";
            this.cbxAutoAccept.Size = new System.Drawing.Size(96, 17);
            this.cbxAutoAccept.TabIndex = 30;
            this.cbxAutoAccept.Text = "Otomatik Onay";
            this.cbxAutoAccept.UseVisualStyleBackColor = true;
            this.cbxAutoAccept.CheckedChanged += new System.EventHandler(this.CbxAutoAccept_CheckedChanged);
            // 
            // lblPOS
            // 
            this.lblPOS.AutoSize = true;
            this.lblPOS.Location = new System.Drawing.Point(15, 66);
            this.lblPOS.Name = "lblPOS";
            this.lblPOS.Size = new System.Drawing.Size(82, 13);
            this.lblPOS.TabIndex = 31;
            this.lblPOS.Text = "POS Integration";
            // 
            // cbxPosIntegration
            // 
            this.cbxPosIntegration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPosIntegration.FormattingEnabled = true;
            this.cbxPosIntegration.Location = new System.Drawing.Point(18, 225);
            this.cbxPosIntegration.Name = "cbxPosIntegration";
            this.cbxPosIntegration.Size = new System.Drawing.Size(191, 21);
            this.cbxPosIntegration.TabIndex = 30;
            // 
            // cbxHideAlertPopup
            // 
            this.cbxHideAlertPopup.AutoSize = true;
            this.cbxHideAlertPopup.Location = new System.Drawing.Point(18, 43);
            this.cbxHideAlertPopup.Name = "cbxHideAlertPopup";
            this.cbxHideAlertPopup.Size = new System.Drawing.Size(114, 17);
            this.cbxHideAlertPopup.TabIndex = 29;
            this.cbxHideAlertPopup.Text = "Uyarı ekranını gizle";
            this.cbxHideAlertPopup.UseVisualStyleBackColor = true;
            this.cbxHideAlertPopup.CheckedChanged += new System.EventHandler(this.cbxHideAlertPopup_CheckedChanged);
            // 
            // cbxAlertMute
            // 
            this.cbxAlertMute.AutoSize = true;
            this.cbxAlertMute.Location = new System.Drawing.Point(18, 20);
            this.cbxAlertMute.Name = "cbxAlertMute";
            this.cbxAlertMute.Size = new System.Drawing.Size(109, 17);
            this.cbxAlertMute.TabIndex = 28;
            this.cbxAlertMute.Text = "Uyarı sesini kapat";
            this.cbxAlertMute.UseVisualStyleBackColor = true;
            // 
            // btnEditOrderTamplate
            // 
            this.btnEditOrderTamplate.Location = new System.Drawing.Point(18, 353);
            this.btnEditOrderTamplate.Name = "btnEditOrderTamplate";
            this.btnEditOrderTamplate.Size = new System.Drawing.Size(123, 31);
            this.btnEditOrderTamplate.TabIndex = 30;
            this.btnEditOrderTamplate.Text = "Order Template";
            this.btnEditOrderTamplate.UseVisualStyleBackColor = true;
            this.btnEditOrderTamplate.Click += new System.EventHandler(this.btnEditOrderTamplate_Click);
            // 
            // btnEditReservationTemplate
            // 
            this.btnEditReservationTemplate.Location = new System.Drawing.Point(147, 353);
            this.btnEditReservationTemplate.Name = "btnEditReservationTemplate";
            this.btnEditReservationTemplate.Size = new System.Drawing.Size(130, 31);
            this.btnEditReservationTemplate.TabIndex = 31;
            this.btnEditReservationTemplate.Text = "Reservation Template";
            this.btnEditReservationTemplate.UseVisualStyleBackColor = true;
            this.btnEditReservationTemplate.Click += new System.EventHandler(this.btnEditReservationTemplate_Click_1);
            // 
            // lblPrintTemplateSource
            // 
            this.lblPrintTemplateSource.Location = new System.Drawing.Point(16, 313);
            this.lblPrintTemplateSource.Name = "lblPrintTemplateSource";
            this.lblPrintTemplateSource.Size = new System.Drawing.Size(108, 16);
            this.lblPrintTemplateSource.TabIndex = 32;
            this.lblPrintTemplateSource.Text = "Template Source";
            // 
            // cbxPrintTemplateSource
            // 
            this.cbxPrintTemplateSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPrintTemplateSource.FormattingEnabled = true;
            this.cbxPrintTemplateSource.Location = new System.Drawing.Point(131, 308);
            this.cbxPrintTemplateSource.Name = "cbxPrintTemplateSource";
            this.cbxPrintTemplateSource.Size = new System.Drawing.Size(146, 21);
            this.cbxPrintTemplateSource.TabIndex = 33;
            // 
            // SettingsScreen
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 490);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsScreen";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ayarlar";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SettingsScreen_FormClosed);
            this.Load += new System.EventHandler(this.SettingsScreen_Load);
            this.tabControlMain.ResumeLayout(false);
            this.tabPagePrinter.ResumeLayout(false);
            this.tabPagePrinter.PerformLayout();
            this.tabPageOther.ResumeLayout(false);
            this.tabPageOther.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private IContainer components;
        private Button btnOk;
        private Button btnCancel;
        private TabControl tabControlMain;
        private TabPage tabPagePrinter;
        /// <summary>
        /// Configured with DisplayMember "Name" and ValueMember "CodePage", which Load and OK rely
        /// on when setting and reading SelectedValue.
        /// </summary>
        private ComboBox cbxEncoding;
        private Label lblEncoding;
        private Label lblCharsPerLine;
        private TextBox txtCharsPerLine;
        private TextBox txtCopies;
        private Label lblCopies;
        private CheckBox cbxAutoPrint;
        /// <summary>
        /// Index 0 is the localized default entry added in Load, and the remaining items are
        /// installed printer names.
        /// </summary>
        private ComboBox cbxPrinter;
        private TextBox txtCustomLeftMargin;
        private Label lblCustomLeftMargin;
        private TextBox txtCustomWidth;
        private Label lblCustomWidth;
        private CheckBox cbxCustomSize;
        /// <summary>
        /// Its Checked state alone decides AppSettings.Current.PosPrinter in btnOk_Click.
        /// </summary>
        private RadioButton rbtnESCPOSPrinter;
        private RadioButton rbtnStandardPrinter;        
        private TabPage tabPageOther;
        private CheckBox cbxHideAlertPopup;
        private CheckBox cbxAlertMute;
        /// <summary>
        /// Its CheckedChanged handler writes and saves AutoOrderAccept right away and switches the
        /// four time boxes on or off.
        /// </summary>
        private CheckBox cbxAutoAccept;
        private Label lblAutoAcceptTableOrderTime;
        private TextBox txtAutoAcceptTableOrderTime;
        private Label lblAutoAcceptEatInTime;
        private TextBox txtAutoAcceptEatInTime;
        private Label lblAutoAcceptPickupTime;
        private TextBox txtAutoAcceptPickupTime;
        private Label lblAutoAcceptDeliveryTime;
        private TextBox txtAutoAcceptDeliveryTime;
        /// <summary>
        /// The item position (0, 1 or 2) maps to the stored integration type in both Load and
        /// btnOk_Click.
        /// </summary>
        private ComboBox cbxPosIntegration;
        private Label lblPOS;
        private Label lblPosIntegration;
        private CheckBox cbxUseTrunkPrefix;        
        private Label lblApiServerUrl;
        private TextBox txtApiServerUrl;
        private CheckBox cbxEnableApiServer;        
        private Button btnEditReservationTemplate;
        private Button btnEditOrderTamplate;
        /// <summary>
        /// Holds two fixed items whose position maps to PrintTemplateSource: 0 is LocalFile, and 1
        /// is Server.
        /// </summary>
        private ComboBox cbxPrintTemplateSource;
        private Label lblPrintTemplateSource;
    }
}
