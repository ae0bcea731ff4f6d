/*
 * Loads SambaPOS integration settings from one JSON string in AppSettings into a tabbed form, lets
 * the user test a connection with the values typed so far, and stores them again on save. The Load
 * handler fills every box, either from the stored JSON or from built-in first-use values. The test
 * button builds a partial settings object and asks SambaPosPosIntegration to test the connection.
 * The save button first asks the server through the GraphQL service for a licence user name, and
 * only then rebuilds the full settings object from the boxes, serialises it and persists it. Load
 * and save stay compatible only while they map the same boxes to the same properties and keep the
 * combo index equal to the enum value.
 */
using System;
using System.Windows.Forms;
using Zaldaro.Desktop.PosIntegration.SambaPos;
using Zaldaro.Desktop.PosIntegration.SambaPos.DTO;
using Zaldaro.Desktop.Alert.Helper;
using Newtonsoft.Json;

namespace Zaldaro.Desktop.Alert.Screens
{
    /// <summary>
    /// The form keeps no settings state of its own. Between load and save, the text boxes, the
    /// check box and the combo box are the only working copy.
    /// </summary>
    public class SambaPosPosIntegrationSettingsScreen : Form
    {
        public SambaPosPosIntegrationSettingsScreen()
        {
            // Creates every control and wires the Load event and the three button Click handlers.
            // The handlers below read these fields directly, so this call has to come first.
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form is first shown, through the Load event wired in InitializeComponent.
        /// Reopening the form therefore shows what was last stored, not edits dropped by Cancel.
        /// </summary>
        private void SambaPosPosIntegrationSettings_Load(object sender, EventArgs e)
        {
            // Used only on first use; stored settings replace this object as a whole, so a field
            // missing from the stored JSON is not filled from these values. Fields left unset
            // here, such as Username and Password, show as empty boxes because a null Text becomes
            // an empty string.
            var appSambaPosSettingsDTO = new SambaPosSettingsDTO
            {
                Host = "http://localhost:9020",
                ApplicationIdentifier = "melsatro",
                CustomerIDType = default(SambaPosCustomerIDType),
                CustomerFullName = "Name",
                CustomerEmail = "Email",
                CustomerMobile = "Phone",
                AddressStreet1 = "Address",
                AddressStreet2 = "Address",
                AddressStreet3 = "Address",
                AddressDistrictName = "Address",
                AddressStateProvinceName = "Address",
                AddressCityTownName = "Address",
                AddressPostalCode = "Address",
                TicketTagOrderNo = "Order No",
                TicketTagOrderDate = "Order Date",
                TicketTagOrderTime = "Order Time",
                TicketTagOrderMethod = "Order Method",
                TicketTagPaymentMethod = "Payment Method",
                TicketTagOrderAddress = "Address",
                TicketTagDeliveryArea = "Delivery Area",
                TicketTagEta = "ETA",
                OrderMethodDeliveryName = "Delivery",
                OrderMethodPickupName = "Pickup",
                OrderMethodEatInName = "EatIn",
                OrderMethodTableOrderName = "TableOrder"
            };

            // A null or empty stored string means nothing has been saved yet, so the defaults
            // above stay in place.
            if (!string.IsNullOrEmpty(AppSettings.Current.SambaPosSettings))
            {
                // Malformed JSON makes JsonConvert throw here, and load stops before any box is
                // filled.
                appSambaPosSettingsDTO = JsonConvert.DeserializeObject<SambaPosSettingsDTO>(AppSettings.Current.SambaPosSettings);
            }

            // Each box is tied to exactly one property. SaveButton_Click must read the same box
            // back into the same property, or a value would move to another field after one load
            // and save cycle.
            HostTextBox.Text = appSambaPosSettingsDTO.Host;
            ApplicationIdentifierTextBox.Text = appSambaPosSettingsDTO.ApplicationIdentifier;
            UserNameTextBox.Text = appSambaPosSettingsDTO.Username;
            PasswordTextBox.Text = appSambaPosSettingsDTO.Password;
            TerminalTextBox.Text = appSambaPosSettingsDTO.TerminalName;
            // A null menu ID shows as an empty box, which the save step turns back into null.
            MelsaTroMenuTextBox.Text = appSambaPosSettingsDTO.MelsaTroMenuID?.ToString() ?? string.Empty;
            MenuNameTextBox.Text = appSambaPosSettingsDTO.MenuName;
            // The property is spelled CutomersEntityType both here and in the save step, so the
            // JSON key it produces stays the same across load and save.
            CustomersEntityTextBox.Text = appSambaPosSettingsDTO.CutomersEntityType;
            TablesEntityTextBox.Text = appSambaPosSettingsDTO.TablesEntityType;
            DeliveryTicketTypeTextBox.Text = appSambaPosSettingsDTO.DeliveryTicketType;
            DeliveryDepartmentTextBox.Text = appSambaPosSettingsDTO.DeliveryDepartment;
            PickupTicketTypeTextBox.Text = appSambaPosSettingsDTO.PickupTicketType;
            PickupDepartmentTextBox.Text = appSambaPosSettingsDTO.PickupDepartment;
            EatInDepartmentTextBox.Text = appSambaPosSettingsDTO.EatInDepartment;
            EatInTicketTypeTextBox.Text = appSambaPosSettingsDTO.EatInTicketType;
            TableOrderTicketTypeTextBox.Text = appSambaPosSettingsDTO.TableOrderTicketType;
            TableOrderDepartmentTextBox.Text = appSambaPosSettingsDTO.TableOrderDepartment;
            RewardPointTextBox.Text = appSambaPosSettingsDTO.RewardPointName;
            DiscountTextBox.Text = appSambaPosSettingsDTO.DiscountName;
            DeliveryFeeTextBox.Text = appSambaPosSettingsDTO.DeliveryFeeName;
            ServiceChargeTextBox.Text = appSambaPosSettingsDTO.ServiceChargeName;
            CardSurchargeTextbox.Text = appSambaPosSettingsDTO.CardSurchargeName;
            TipTextBox.Text = appSambaPosSettingsDTO.TipName;
            // A stored false, or first use, leaves the box unchecked.
            DoNotUseQuantityCheckBox.Checked = appSambaPosSettingsDTO.DoNotUseQuantity;
            // The enum's numeric value is used as the combo index. A stored value outside 0 to 3
            // makes this assignment throw ArgumentOutOfRangeException, because the list holds four
            // items.
            CustomerIDComboBox.SelectedIndex = (int)appSambaPosSettingsDTO.CustomerIDType;
            CustomerEmailTextBox.Text = appSambaPosSettingsDTO.CustomerEmail;
            CustomerFullNameTextBox.Text = appSambaPosSettingsDTO.CustomerFullName;
            CustomerMobileTextBox.Text = appSambaPosSettingsDTO.CustomerMobile;
            // On first use all seven address boxes show the same text, "Address", until they are
            // edited.
            Street1TextBox.Text = appSambaPosSettingsDTO.AddressStreet1;
            Street2TextBox.Text = appSambaPosSettingsDTO.AddressStreet2;
            Street3TextBox.Text = appSambaPosSettingsDTO.AddressStreet3;
            DistrictNameTextBox.Text = appSambaPosSettingsDTO.AddressDistrictName;
            StateProvinceNameTextBox.Text = appSambaPosSettingsDTO.AddressStateProvinceName;
            CityTownNameTextBox.Text = appSambaPosSettingsDTO.AddressCityTownName;
            PostalCodeTextBox.Text = appSambaPosSettingsDTO.AddressPostalCode;
            StripeTextBox.Text = appSambaPosSettingsDTO.PaymentMethodStripe;
            PaypalTextBox.Text = appSambaPosSettingsDTO.PaymentMethodPaypal;
            iDealTextBox.Text = appSambaPosSettingsDTO.PaymentMethodiDeal;
            MokaTextBox.Text = appSambaPosSettingsDTO.PaymentMethodMoka;
            TicketTagOrderDateTextBox.Text = appSambaPosSettingsDTO.TicketTagOrderDate;
            TicketTagOrderTimeTextBox.Text = appSambaPosSettingsDTO.TicketTagOrderTime;
            TicketTagOrderNoTextBox.Text = appSambaPosSettingsDTO.TicketTagOrderNo;
            TicketTagOrderMethodTextBox.Text = appSambaPosSettingsDTO.TicketTagOrderMethod;
            TicketTagPaymentMethodTextBox.Text = appSambaPosSettingsDTO.TicketTagPaymentMethod;
            TicketTagAddressTextBox.Text = appSambaPosSettingsDTO.TicketTagOrderAddress;
            TicketTagDeliveryAreaTextBox.Text = appSambaPosSettingsDTO.TicketTagDeliveryArea;
            TicketTagEtaTextBox.Text = appSambaPosSettingsDTO.TicketTagEta;
            OrderMethodDeliveryTextBox.Text = appSambaPosSettingsDTO.OrderMethodDeliveryName;
            OrderMethodPickupTextBox.Text = appSambaPosSettingsDTO.OrderMethodPickupName;
            OrderMethodEatInTextBox.Text = appSambaPosSettingsDTO.OrderMethodEatInName;
            OrderMethodTableOrderTextBox.Text = appSambaPosSettingsDTO.OrderMethodTableOrderName;
        }

        /// <summary>
        /// Tests whatever is in the boxes now, before any save, so unsaved edits are what get
        /// checked. Nothing is stored here, whatever the result.
        /// </summary>
        private void TestButton_Click(object sender, EventArgs e)
        {
            // Only the connection fields and some naming fields are copied. The customer, address,
            // payment, ticket tag, order method and other General tab fields are left unset for
            // the test.
            var appSambaPosSettings = new SambaPosSettingsDTO
            {
                Host = HostTextBox.Text,
                ApplicationIdentifier = ApplicationIdentifierTextBox.Text,
                Username = UserNameTextBox.Text,
                Password = PasswordTextBox.Text,
                TerminalName = TerminalTextBox.Text,
                CutomersEntityType = CustomersEntityTextBox.Text,
                TablesEntityType = TablesEntityTextBox.Text,
                DeliveryTicketType = DeliveryTicketTypeTextBox.Text,
                DeliveryDepartment = DeliveryDepartmentTextBox.Text,
                PickupTicketType = PickupTicketTypeTextBox.Text,
                PickupDepartment = PickupDepartmentTextBox.Text,
                TableOrderTicketType = TableOrderTicketTypeTextBox.Text,
                TableOrderDepartment = TableOrderDepartmentTextBox.Text,
                RewardPointName = RewardPointTextBox.Text,
                DiscountName = DiscountTextBox.Text,
                MenuName = MenuNameTextBox.Text
            };

            // An empty host is rejected before the integration object is built, with no request
            // sent.
            if (string.IsNullOrEmpty(appSambaPosSettings.Host))
            {
                // This message has no caption. A failed connection below shows the returned
                // message with "Failed!" as the caption, so the two cases look different to the
                // user.
                MessageBox.Show("Failed!");
                return;
            }

            // A new integration object is built on every click from the typed values and
            // Program.AppDataFolder. This handler keeps no reference to it after it returns.
            var sambaPosPosIntegration = new SambaPosPosIntegration(Program.AppDataFolder, appSambaPosSettings);

            // The result's ErrorCode decides the outcome and its Message is shown only on failure.
            var testConnectionResult = sambaPosPosIntegration.TestConnection();

            // Only ErrorCode 0 counts as success; any other code shows the returned message.
            if (testConnectionResult.ErrorCode == 0)
            {
                MessageBox.Show("Success!");
            }
            else
            {
                MessageBox.Show(testConnectionResult.Message, "Failed!");
            }
        }

        /// <summary>
        /// Saving runs only after the server reports a licence user name. Any failure before that
        /// point leaves the stored settings unchanged and the window open.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            // Save reaches the server through the GraphQL service built from the Host box alone,
            // not through the integration object that the test button uses.
            var sambaPosGraphQLService = new SambaPosGraphQLService(HostTextBox.Text);
            // The token result is not checked here; only the licence name below decides whether
            // saving goes on.
            sambaPosGraphQLService.GetToken(UserNameTextBox.Text, PasswordTextBox.Text, ApplicationIdentifierTextBox.Text);
            // Both calls use the same service instance, and GetToken is called first. The Data of
            // this result is the licence user name that decides whether saving goes on.
            var licenseUserNameResult = sambaPosGraphQLService.GetLicenseUserName();
            var licenseUserName = licenseUserNameResult.Data;
            // A null or empty licence name means no save.
            if (!string.IsNullOrEmpty(licenseUserName))
            {
                // An empty box stores null. Text that int.TryParse rejects stops the save with
                // nothing written. For example, "12" stores 12, "" stores null and "12a" is
                // refused.
                int? melsaTroMenuID = null;
                // IsNullOrEmpty does not trim, so a box holding only spaces goes on to TryParse,
                // which rejects it as invalid.
                if (!string.IsNullOrEmpty(MelsaTroMenuTextBox.Text))
                {
                    // TryParse with default styles allows leading and trailing spaces and rejects
                    // values outside the int range. For example, " 12 " stores 12, and
                    // "3000000000" is refused.
                    if (int.TryParse(MelsaTroMenuTextBox.Text, out var menuID))
                        melsaTroMenuID = menuID;
                    else
                    {
                        // This return comes after the licence check, so both server calls have
                        // already run even though nothing is stored.
                        MessageBox.Show("Invalid MelsaTro Menu ID!");
                        return;
                    }
                }
                // The whole settings object is rebuilt from the boxes. The only value not taken
                // from a box is LicenseUserName, which comes from the server reply above.
                var appSambaPosSettings = new SambaPosSettingsDTO
                {
                    LicenseUserName = licenseUserName,
                    Host = HostTextBox.Text,
                    ApplicationIdentifier = ApplicationIdentifierTextBox.Text,
                    Username = UserNameTextBox.Text,
                    Password = PasswordTextBox.Text,
                    TerminalName = TerminalTextBox.Text,
                    MelsaTroMenuID = melsaTroMenuID,
                    MenuName = MenuNameTextBox.Text,
                    CutomersEntityType = CustomersEntityTextBox.Text,
                    TablesEntityType = TablesEntityTextBox.Text,
                    DeliveryTicketType = DeliveryTicketTypeTextBox.Text,
                    DeliveryDepartment = DeliveryDepartmentTextBox.Text,
                    PickupTicketType = PickupTicketTypeTextBox.Text,
                    PickupDepartment = PickupDepartmentTextBox.Text,
                    EatInDepartment = EatInDepartmentTextBox.Text,
                    EatInTicketType = EatInTicketTypeTextBox.Text,
                    TableOrderTicketType = TableOrderTicketTypeTextBox.Text,
                    TableOrderDepartment = TableOrderDepartmentTextBox.Text,
                    RewardPointName = RewardPointTextBox.Text,
                    DiscountName = DiscountTextBox.Text,
                    DeliveryFeeName = DeliveryFeeTextBox.Text,
                    ServiceChargeName = ServiceChargeTextBox.Text,
                    CardSurchargeName = CardSurchargeTextbox.Text,
                    TipName = TipTextBox.Text,
                    DoNotUseQuantity = DoNotUseQuantityCheckBox.Checked,
                    CustomerIDType = (SambaPosCustomerIDType)CustomerIDComboBox.SelectedIndex,
                    CustomerEmail = CustomerEmailTextBox.Text,
                    CustomerFullName = CustomerFullNameTextBox.Text,
                    CustomerMobile = CustomerMobileTextBox.Text,
                    AddressStreet1 = Street1TextBox.Text,
                    AddressStreet2 = Street2TextBox.Text,
                    AddressStreet3 = Street3TextBox.Text,
                    AddressDistrictName = DistrictNameTextBox.Text,
                    AddressStateProvinceName = StateProvinceNameTextBox.Text,
                    AddressCityTownName = CityTownNameTextBox.Text,
                    AddressPostalCode = PostalCodeTextBox.Text,
                    PaymentMethodStripe = StripeTextBox.Text,
                    PaymentMethodPaypal = PaypalTextBox.Text,
                    PaymentMethodiDeal = iDealTextBox.Text,
                    PaymentMethodMoka = MokaTextBox.Text,
                    TicketTagOrderDate = TicketTagOrderDateTextBox.Text,
                    TicketTagOrderTime = TicketTagOrderTimeTextBox.Text,
                    TicketTagOrderNo = TicketTagOrderNoTextBox.Text,
                    TicketTagOrderMethod = TicketTagOrderMethodTextBox.Text,
                    TicketTagPaymentMethod = TicketTagPaymentMethodTextBox.Text,
                    TicketTagOrderAddress = TicketTagAddressTextBox.Text,
                    TicketTagDeliveryArea = TicketTagDeliveryAreaTextBox.Text,
                    TicketTagEta = TicketTagEtaTextBox.Text,
                    OrderMethodDeliveryName = OrderMethodDeliveryTextBox.Text,
                    OrderMethodPickupName = OrderMethodPickupTextBox.Text,
                    OrderMethodEatInName = OrderMethodEatInTextBox.Text,
                    OrderMethodTableOrderName = OrderMethodTableOrderTextBox.Text
                };

                // The settings are kept as a single JSON string, which the load step reads back.
                // Save must follow so the change outlasts this session.
                AppSettings.Current.SambaPosSettings = JsonConvert.SerializeObject(appSambaPosSettings);
                AppSettings.Current.Save();
                // Closing happens only after a successful store, so a refused save keeps the
                // user's edits on screen.
                Close();
            }
            else
            {
                // The form stays open with all edits in place, so the user can correct the host or
                // credentials and press Save again.
                MessageBox.Show("SambaPOS License Not Found!");
            }
        }

        /// <summary>
        /// Closes without storing anything, so edits since the last save are dropped.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // No confirmation is asked, even when the boxes differ from the stored settings.
            Close();
        }

        /// <summary>
        /// Releases designer components before the base Form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The InitializeComponent in this class never assigns components, so this branch does
            // nothing here. The controls are released through the base Form's own cleanup of its
            // Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stays null unless something adds container-held components; the Dispose override checks
        /// it for that reason.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The three buttons are used only in InitializeComponent, which sets their layout and
        /// wires their Click events to TestButton_Click, SaveButton_Click and BtnCancel_Click.
        /// </summary>
        private Button btnTestConnection;
        private Button btnSave;
        private Button btnCancel;
        /// <summary>
        /// Holds seven pages. The order of tabs in the strip follows the Controls.Add order in
        /// InitializeComponent, with Message Server first, not the TabIndex values set on the
        /// pages.
        /// </summary>
        private TabControl tabControl;
        /// <summary>
        /// Holds the host, application identifier, user name, password and terminal boxes, which
        /// are the fields the test button sends.
        /// </summary>
        private TabPage MessageServerTabPage;
        private TextBox TerminalTextBox;
        private Label label5;
        private TextBox PasswordTextBox;
        private Label label4;
        private TextBox UserNameTextBox;
        private Label label3;
        private TextBox ApplicationIdentifierTextBox;
        private Label label2;
        /// <summary>
        /// Feeds both the empty-host check in the test and the GraphQL service address on save. On
        /// first use it shows a localhost URL.
        /// </summary>
        private TextBox HostTextBox;
        private Label label1;
        /// <summary>
        /// Holds the menu, entity, ticket type, department and charge name boxes, plus the quantity
        /// check box.
        /// </summary>
        private TabPage GeneralTabPage;
        private TextBox CardSurchargeTextbox;
        private Label label38;
        private TextBox MenuNameTextBox;
        private Label label37;
        private TextBox ServiceChargeTextBox;
        private Label label18;
        private Label label19;
        private TextBox DeliveryFeeTextBox;
        private TextBox EatInDepartmentTextBox;
        private Label label16;
        private TextBox EatInTicketTypeTextBox;
        private Label label17;
        private TextBox DiscountTextBox;
        private TextBox TableOrderDepartmentTextBox;
        private Label label8;
        private Label label14;
        private TextBox TableOrderTicketTypeTextBox;
        private Label label15;
        private TextBox RewardPointTextBox;
        private Label label9;
        private TextBox PickupDepartmentTextBox;
        private Label label10;
        private TextBox PickupTicketTypeTextBox;
        private Label label11;
        private TextBox DeliveryDepartmentTextBox;
        private Label label12;
        private TextBox DeliveryTicketTypeTextBox;
        private Label label13;
        private TextBox TablesEntityTextBox;
        private Label label7;
        private TextBox CustomersEntityTextBox;
        private Label label6;
        private TabPage CustomerTabPage;
        /// <summary>
        /// The DropDownList style lets the user pick only one of the four listed items. Once load
        /// has set an index, save therefore reads a value from 0 to 3.
        /// </summary>
        private ComboBox CustomerIDComboBox;
        private TextBox CustomerMobileTextBox;
        private Label label39;
        private TextBox CustomerEmailTextBox;
        private Label label41;
        private Label label42;
        private TextBox CustomerFullNameTextBox;
        private Label label43;
        private TabPage AddressTabPage;
        private TextBox PostalCodeTextBox;
        private Label label28;
        private TextBox CityTownNameTextBox;
        private Label label29;
        private TextBox StateProvinceNameTextBox;
        private Label label30;
        private TextBox DistrictNameTextBox;
        private Label label24;
        private TextBox Street2TextBox;
        private Label label25;
        private TextBox Street3TextBox;
        private Label label26;
        private TextBox Street1TextBox;
        private Label label27;
        private TabPage PaymentTabPage;
        private TextBox MokaTextBox;
        private Label label20;
        private TextBox PaypalTextBox;
        private Label label21;
        private TextBox iDealTextBox;
        private Label label22;
        private TextBox StripeTextBox;
        private Label label23;
        private TabPage TicketTagsTabPage;
        private TextBox TicketTagAddressTextBox;
        private Label label31;
        private TextBox TicketTagOrderMethodTextBox;
        private Label label32;
        private TextBox TicketTagPaymentMethodTextBox;
        private Label label33;
        private TextBox TicketTagOrderNoTextBox;
        private Label label34;
        private TextBox TicketTagOrderDateTextBox;
        private Label label35;
        private TextBox TicketTagOrderTimeTextBox;
        private Label label36;
        private TabPage OrderMethodsTabPage;
        private TextBox OrderMethodTableOrderTextBox;
        private Label label40;
        private TextBox OrderMethodPickupTextBox;
        private Label label44;
        private TextBox OrderMethodEatInTextBox;
        private Label label45;
        private TextBox OrderMethodDeliveryTextBox;
        private Label label46;
        /// <summary>
        /// The only text box whose content is parsed as a number on save. Every other box is stored
        /// as raw text.
        /// </summary>
        private TextBox MelsaTroMenuTextBox;
        private Label label47;
        private Label label48;
        private TextBox TipTextBox;
        private TextBox TicketTagDeliveryAreaTextBox;
        private Label label49;
        private TextBox TicketTagEtaTextBox;
        private Label label50;
        /// <summary>
        /// The only check box; its Checked state is stored as the DoNotUseQuantity bool and
        /// restored from it on load.
        /// </summary>
        private CheckBox DoNotUseQuantityCheckBox;

        #region Windows Form Designer generated code

        /// <summary>
        /// The order of CustomerIDComboBox items must match the numeric values of
        /// SambaPosCustomerIDType, because load and save convert between them through
        /// SelectedIndex. Reorder both together.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnTestConnection = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.MessageServerTabPage = new System.Windows.Forms.TabPage();
            this.TerminalTextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.PasswordTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.UserNameTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ApplicationIdentifierTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.HostTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.GeneralTabPage = new System.Windows.Forms.TabPage();
            this.label48 = new System.Windows.Forms.Label();
            this.TipTextBox = new System.Windows.Forms.TextBox();
            this.MelsaTroMenuTextBox = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.CardSurchargeTextbox = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.MenuNameTextBox = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.ServiceChargeTextBox = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.DeliveryFeeTextBox = new System.Windows.Forms.TextBox();
            this.EatInDepartmentTextBox = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.EatInTicketTypeTextBox = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.DiscountTextBox = new System.Windows.Forms.TextBox();
            this.TableOrderDepartmentTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.TableOrderTicketTypeTextBox = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.RewardPointTextBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.PickupDepartmentTextBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.PickupTicketTypeTextBox = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.DeliveryDepartmentTextBox = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.DeliveryTicketTypeTextBox = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.TablesEntityTextBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.CustomersEntityTextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.CustomerTabPage = new System.Windows.Forms.TabPage();
            this.CustomerIDComboBox = new System.Windows.Forms.ComboBox();
            this.CustomerMobileTextBox = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.CustomerEmailTextBox = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.CustomerFullNameTextBox = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.AddressTabPage = new System.Windows.Forms.TabPage();
            this.PostalCodeTextBox = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.CityTownNameTextBox = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.StateProvinceNameTextBox = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.DistrictNameTextBox = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.Street2TextBox = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.Street3TextBox = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.Street1TextBox = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.PaymentTabPage = new System.Windows.Forms.TabPage();
            this.MokaTextBox = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.PaypalTextBox = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.iDealTextBox = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.StripeTextBox = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.TicketTagsTabPage = new System.Windows.Forms.TabPage();
            this.TicketTagEtaTextBox = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.TicketTagDeliveryAreaTextBox = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.TicketTagAddressTextBox = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.TicketTagOrderMethodTextBox = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.TicketTagPaymentMethodTextBox = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.TicketTagOrderNoTextBox = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.TicketTagOrderDateTextBox = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.TicketTagOrderTimeTextBox = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.OrderMethodsTabPage = new System.Windows.Forms.TabPage();
            this.OrderMethodTableOrderTextBox = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.OrderMethodPickupTextBox = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.OrderMethodEatInTextBox = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.OrderMethodDeliveryTextBox = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.DoNotUseQuantityCheckBox = new System.Windows.Forms.CheckBox();
            this.tabControl.SuspendLayout();
            this.MessageServerTabPage.SuspendLayout();
            this.GeneralTabPage.SuspendLayout();
            this.CustomerTabPage.SuspendLayout();
            this.AddressTabPage.SuspendLayout();
            this.PaymentTabPage.SuspendLayout();
            this.TicketTagsTabPage.SuspendLayout();
            this.OrderMethodsTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.Location = new System.Drawing.Point(12, 438);
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.Size = new System.Drawing.Size(137, 41);
            this.btnTestConnection.TabIndex = 3;
            this.btnTestConnection.Text = "Test Connection";
            this.btnTestConnection.UseVisualStyleBackColor = true;
            this.btnTestConnection.Click += new System.EventHandler(this.TestButton_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(321, 438);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 41);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(427, 438);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 41);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.MessageServerTabPage);
            this.tabControl.Controls.Add(this.GeneralTabPage);
            this.tabControl.Controls.Add(this.CustomerTabPage);
            this.tabControl.Controls.Add(this.AddressTabPage);
            this.tabControl.Controls.Add(this.PaymentTabPage);
            this.tabControl.Controls.Add(this.TicketTagsTabPage);
            this.tabControl.Controls.Add(this.OrderMethodsTabPage);
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(517, 420);
            this.tabControl.TabIndex = 59;
            // 
            // MessageServerTabPage
            // 
            this.MessageServerTabPage.Controls.Add(this.TerminalTextBox);
            this.MessageServerTabPage.Controls.Add(this.label5);
            this.MessageServerTabPage.Controls.Add(this.PasswordTextBox);
            this.MessageServerTabPage.Controls.Add(this.label4);
            this.MessageServerTabPage.Controls.Add(this.UserNameTextBox);
            this.MessageServerTabPage.Controls.Add(this.label3);
            this.MessageServerTabPage.Controls.Add(this.ApplicationIdentifierTextBox);
            this.MessageServerTabPage.Controls.Add(this.label2);
            this.MessageServerTabPage.Controls.Add(this.HostTextBox);
            this.MessageServerTabPage.Controls.Add(this.label1);
            this.MessageServerTabPage.Location = new System.Drawing.Point(4, 22);
            this.MessageServerTabPage.Name = "MessageServerTabPage";
            this.MessageServerTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.MessageServerTabPage.Size = new System.Drawing.Size(509, 394);
            this.MessageServerTabPage.TabIndex = 6;
            this.MessageServerTabPage.Text = "Message Server";
            this.MessageServerTabPage.UseVisualStyleBackColor = true;
            // 
            // TerminalTextBox
            // 
            this.TerminalTextBox.Location = new System.Drawing.Point(133, 131);
            this.TerminalTextBox.Name = "TerminalTextBox";
            this.TerminalTextBox.Size = new System.Drawing.Size(369, 20);
            this.TerminalTextBox.TabIndex = 19;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 134);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 13);
            this.label5.TabIndex = 18;
            this.label5.Text = "Terminal";
            // 
            // PasswordTextBox
            // 
            this.PasswordTextBox.Location = new System.Drawing.Point(133, 101);
            this.PasswordTextBox.Name = "PasswordTextBox";
            this.PasswordTextBox.Size = new System.Drawing.Size(367, 20);
            this.PasswordTextBox.TabIndex = 17;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "Password";
            // 
            // UserNameTextBox
            // 
            this.UserNameTextBox.Location = new System.Drawing.Point(133, 71);
            this.UserNameTextBox.Name = "UserNameTextBox";
            this.UserNameTextBox.Size = new System.Drawing.Size(367, 20);
            this.UserNameTextBox.TabIndex = 15;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "User Name";
            // 
            // ApplicationIdentifierTextBox
            // 
            this.ApplicationIdentifierTextBox.Location = new System.Drawing.Point(133, 41);
            this.ApplicationIdentifierTextBox.Name = "ApplicationIdentifierTextBox";
            this.ApplicationIdentifierTextBox.Size = new System.Drawing.Size(367, 20);
            this.ApplicationIdentifierTextBox.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Application Identifier";
            // 
            // HostTextBox
            // 
            this.HostTextBox.Location = new System.Drawing.Point(133, 11);
            this.HostTextBox.Name = "HostTextBox";
            this.HostTextBox.Size = new System.Drawing.Size(367, 20);
            this.HostTextBox.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Host";
            // 
            // GeneralTabPage
            // 
            this.GeneralTabPage.Controls.Add(this.DoNotUseQuantityCheckBox);
            this.GeneralTabPage.Controls.Add(this.label48);
            this.GeneralTabPage.Controls.Add(this.TipTextBox);
            this.GeneralTabPage.Controls.Add(this.MelsaTroMenuTextBox);
            this.GeneralTabPage.Controls.Add(this.label47);
            this.GeneralTabPage.Controls.Add(this.CardSurchargeTextbox);
            this.GeneralTabPage.Controls.Add(this.label38);
            this.GeneralTabPage.Controls.Add(this.MenuNameTextBox);
            this.GeneralTabPage.Controls.Add(this.label37);
            this.GeneralTabPage.Controls.Add(this.ServiceChargeTextBox);
            this.GeneralTabPage.Controls.Add(this.label18);
            this.GeneralTabPage.Controls.Add(this.label19);
            this.GeneralTabPage.Controls.Add(this.DeliveryFeeTextBox);
            this.GeneralTabPage.Controls.Add(this.EatInDepartmentTextBox);
            this.GeneralTabPage.Controls.Add(this.label16);
            this.GeneralTabPage.Controls.Add(this.EatInTicketTypeTextBox);
            this.GeneralTabPage.Controls.Add(this.label17);
            this.GeneralTabPage.Controls.Add(this.DiscountTextBox);
            this.GeneralTabPage.Controls.Add(this.TableOrderDepartmentTextBox);
            this.GeneralTabPage.Controls.Add(this.label8);
            this.GeneralTabPage.Controls.Add(this.label14);
            this.GeneralTabPage.Controls.Add(this.TableOrderTicketTypeTextBox);
            this.GeneralTabPage.Controls.Add(this.label15);
            this.GeneralTabPage.Controls.Add(this.RewardPointTextBox);
            this.GeneralTabPage.Controls.Add(this.label9);
            this.GeneralTabPage.Controls.Add(this.PickupDepartmentTextBox);
            this.GeneralTabPage.Controls.Add(this.label10);
            this.GeneralTabPage.Controls.Add(this.PickupTicketTypeTextBox);
            this.GeneralTabPage.Controls.Add(this.label11);
            this.GeneralTabPage.Controls.Add(this.DeliveryDepartmentTextBox);
            this.GeneralTabPage.Controls.Add(this.label12);
            this.GeneralTabPage.Controls.Add(this.DeliveryTicketTypeTextBox);
            this.GeneralTabPage.Controls.Add(this.label13);
            this.GeneralTabPage.Controls.Add(this.TablesEntityTextBox);
            this.GeneralTabPage.Controls.Add(this.label7);
            this.GeneralTabPage.Controls.Add(this.CustomersEntityTextBox);
            this.GeneralTabPage.Controls.Add(this.label6);
            this.GeneralTabPage.Location = new System.Drawing.Point(4, 22);
            this.GeneralTabPage.Name = "GeneralTabPage";
            this.GeneralTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.GeneralTabPage.Size = new System.Drawing.Size(509, 394);
            this.GeneralTabPage.TabIndex = 0;
            this.GeneralTabPage.Text = "General";
            this.GeneralTabPage.UseVisualStyleBackColor = true;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(7, 283);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(53, 13);
            this.label48.TabIndex = 92;
            this.label48.Text = "Tip Name";
            // 
            // TipTextBox
            // 
            this.TipTextBox.Location = new System.Drawing.Point(134, 280);
            this.TipTextBox.Name = "TipTextBox";
            this.TipTextBox.Size = new System.Drawing.Size(114, 20);
            this.TipTextBox.TabIndex = 93;
            // 
            // MelsaTroMenuTextBox
            // 
            this.MelsaTroMenuTextBox.Location = new System.Drawing.Point(134, 16);
            this.MelsaTroMenuTextBox.Name = "MelsaTroMenuTextBox";
            this.MelsaTroMenuTextBox.Size = new System.Drawing.Size(112, 20);
            this.MelsaTroMenuTextBox.TabIndex = 91;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(7, 19);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(93, 13);
            this.label47.TabIndex = 90;
            this.label47.Text = "MelsaTro Menu ID";
            // 
            // CardSurchargeTextbox
            // 
            this.CardSurchargeTextbox.Location = new System.Drawing.Point(391, 250);
            this.CardSurchargeTextbox.Name = "CardSurchargeTextbox";
            this.CardSurchargeTextbox.Size = new System.Drawing.Size(112, 20);
            this.CardSurchargeTextbox.TabIndex = 89;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(265, 253);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(112, 13);
            this.label38.TabIndex = 88;
            this.label38.Text = "Card Surcharge Name";
            // 
            // MenuNameTextBox
            // 
            this.MenuNameTextBox.Location = new System.Drawing.Point(134, 43);
            this.MenuNameTextBox.Name = "MenuNameTextBox";
            this.MenuNameTextBox.Size = new System.Drawing.Size(112, 20);
            this.MenuNameTextBox.TabIndex = 87;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(7, 46);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(65, 13);
            this.label37.TabIndex = 86;
            this.label37.Text = "Menu Name";
            // 
            // ServiceChargeTextBox
            // 
            this.ServiceChargeTextBox.Location = new System.Drawing.Point(391, 224);
            this.ServiceChargeTextBox.Name = "ServiceChargeTextBox";
            this.ServiceChargeTextBox.Size = new System.Drawing.Size(112, 20);
            this.ServiceChargeTextBox.TabIndex = 85;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(265, 227);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(111, 13);
            this.label18.TabIndex = 84;
            this.label18.Text = "Service Charge Name";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(7, 253);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(94, 13);
            this.label19.TabIndex = 82;
            this.label19.Text = "DeliveryFee Name";
            // 
            // DeliveryFeeTextBox
            // 
            this.DeliveryFeeTextBox.Location = new System.Drawing.Point(134, 250);
            this.DeliveryFeeTextBox.Name = "DeliveryFeeTextBox";
            this.DeliveryFeeTextBox.Size = new System.Drawing.Size(114, 20);
            this.DeliveryFeeTextBox.TabIndex = 83;
            // 
            // EatInDepartmentTextBox
            // 
            this.EatInDepartmentTextBox.Location = new System.Drawing.Point(391, 164);
            this.EatInDepartmentTextBox.Name = "EatInDepartmentTextBox";
            this.EatInDepartmentTextBox.Size = new System.Drawing.Size(112, 20);
            this.EatInDepartmentTextBox.TabIndex = 81;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(265, 167);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(90, 13);
            this.label16.TabIndex = 80;
            this.label16.Text = "EatIn Department";
            // 
            // EatInTicketTypeTextBox
            // 
            this.EatInTicketTypeTextBox.Location = new System.Drawing.Point(134, 190);
            this.EatInTicketTypeTextBox.Name = "EatInTicketTypeTextBox";
            this.EatInTicketTypeTextBox.Size = new System.Drawing.Size(114, 20);
            this.EatInTicketTypeTextBox.TabIndex = 79;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(7, 193);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(92, 13);
            this.label17.TabIndex = 78;
            this.label17.Text = "EatIn Ticket Type";
            // 
            // DiscountTextBox
            // 
            this.DiscountTextBox.Location = new System.Drawing.Point(391, 194);
            this.DiscountTextBox.Name = "DiscountTextBox";
            this.DiscountTextBox.Size = new System.Drawing.Size(112, 20);
            this.DiscountTextBox.TabIndex = 77;
            // 
            // TableOrderDepartmentTextBox
            // 
            this.TableOrderDepartmentTextBox.Location = new System.Drawing.Point(391, 134);
            this.TableOrderDepartmentTextBox.Name = "TableOrderDepartmentTextBox";
            this.TableOrderDepartmentTextBox.Size = new System.Drawing.Size(112, 20);
            this.TableOrderDepartmentTextBox.TabIndex = 73;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(265, 137);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(121, 13);
            this.label8.TabIndex = 72;
            this.label8.Text = "Table Order Department";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(265, 197);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 13);
            this.label14.TabIndex = 76;
            this.label14.Text = "Discount Name";
            // 
            // TableOrderTicketTypeTextBox
            // 
            this.TableOrderTicketTypeTextBox.Location = new System.Drawing.Point(134, 160);
            this.TableOrderTicketTypeTextBox.Name = "TableOrderTicketTypeTextBox";
            this.TableOrderTicketTypeTextBox.Size = new System.Drawing.Size(112, 20);
            this.TableOrderTicketTypeTextBox.TabIndex = 71;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(7, 223);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(102, 13);
            this.label15.TabIndex = 74;
            this.label15.Text = "Reward Point Name";
            // 
            // RewardPointTextBox
            // 
            this.RewardPointTextBox.Location = new System.Drawing.Point(134, 220);
            this.RewardPointTextBox.Name = "RewardPointTextBox";
            this.RewardPointTextBox.Size = new System.Drawing.Size(114, 20);
            this.RewardPointTextBox.TabIndex = 75;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 163);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(123, 13);
            this.label9.TabIndex = 70;
            this.label9.Text = "Table Order Ticket Type";
            // 
            // PickupDepartmentTextBox
            // 
            this.PickupDepartmentTextBox.Location = new System.Drawing.Point(391, 104);
            this.PickupDepartmentTextBox.Name = "PickupDepartmentTextBox";
            this.PickupDepartmentTextBox.Size = new System.Drawing.Size(112, 20);
            this.PickupDepartmentTextBox.TabIndex = 69;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(265, 107);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(98, 13);
            this.label10.TabIndex = 68;
            this.label10.Text = "Pickup Department";
            // 
            // PickupTicketTypeTextBox
            // 
            this.PickupTicketTypeTextBox.Location = new System.Drawing.Point(134, 130);
            this.PickupTicketTypeTextBox.Name = "PickupTicketTypeTextBox";
            this.PickupTicketTypeTextBox.Size = new System.Drawing.Size(112, 20);
            this.PickupTicketTypeTextBox.TabIndex = 67;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 133);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 13);
            this.label11.TabIndex = 66;
            this.label11.Text = "Pickup Ticket Type";
            // 
            // DeliveryDepartmentTextBox
            // 
            this.DeliveryDepartmentTextBox.Location = new System.Drawing.Point(391, 74);
            this.DeliveryDepartmentTextBox.Name = "DeliveryDepartmentTextBox";
            this.DeliveryDepartmentTextBox.Size = new System.Drawing.Size(112, 20);
            this.DeliveryDepartmentTextBox.TabIndex = 65;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(265, 77);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(103, 13);
            this.label12.TabIndex = 64;
            this.label12.Text = "Delivery Department";
            // 
            // DeliveryTicketTypeTextBox
            // 
            this.DeliveryTicketTypeTextBox.Location = new System.Drawing.Point(134, 100);
            this.DeliveryTicketTypeTextBox.Name = "DeliveryTicketTypeTextBox";
            this.DeliveryTicketTypeTextBox.Size = new System.Drawing.Size(112, 20);
            this.DeliveryTicketTypeTextBox.TabIndex = 63;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 103);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(105, 13);
            this.label13.TabIndex = 62;
            this.label13.Text = "Delivery Ticket Type";
            // 
            // TablesEntityTextBox
            // 
            this.TablesEntityTextBox.Location = new System.Drawing.Point(391, 44);
            this.TablesEntityTextBox.Name = "TablesEntityTextBox";
            this.TablesEntityTextBox.Size = new System.Drawing.Size(112, 20);
            this.TablesEntityTextBox.TabIndex = 61;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(265, 47);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 13);
            this.label7.TabIndex = 60;
            this.label7.Text = "Tables Entity";
            // 
            // CustomersEntityTextBox
            // 
            this.CustomersEntityTextBox.Location = new System.Drawing.Point(134, 70);
            this.CustomersEntityTextBox.Name = "CustomersEntityTextBox";
            this.CustomersEntityTextBox.Size = new System.Drawing.Size(112, 20);
            this.CustomersEntityTextBox.TabIndex = 59;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 73);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(85, 13);
            this.label6.TabIndex = 58;
            this.label6.Text = "Customers Entity";
            // 
            // CustomerTabPage
            // 
            this.CustomerTabPage.Controls.Add(this.CustomerIDComboBox);
            this.CustomerTabPage.Controls.Add(this.CustomerMobileTextBox);
            this.CustomerTabPage.Controls.Add(this.label39);
            this.CustomerTabPage.Controls.Add(this.CustomerEmailTextBox);
            this.CustomerTabPage.Controls.Add(this.label41);
            this.CustomerTabPage.Controls.Add(this.label42);
            this.CustomerTabPage.Controls.Add(this.CustomerFullNameTextBox);
            this.CustomerTabPage.Controls.Add(this.label43);
            this.CustomerTabPage.Location = new System.Drawing.Point(4, 22);
            this.CustomerTabPage.Margin = new System.Windows.Forms.Padding(2);
            this.CustomerTabPage.Name = "CustomerTabPage";
            this.CustomerTabPage.Size = new System.Drawing.Size(509, 394);
            this.CustomerTabPage.TabIndex = 4;
            this.CustomerTabPage.Text = "Customer";
            this.CustomerTabPage.UseVisualStyleBackColor = true;
            // 
            // CustomerIDComboBox
            // 
            this.CustomerIDComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CustomerIDComboBox.FormattingEnabled = true;
            this.CustomerIDComboBox.Items.AddRange(new object[] {
            "Full Name",
            "Full Name + ID",
            "Full Name + Mobile",
            "Mobile"});
            this.CustomerIDComboBox.Location = new System.Drawing.Point(109, 16);
            this.CustomerIDComboBox.Margin = new System.Windows.Forms.Padding(2);
            this.CustomerIDComboBox.Name = "CustomerIDComboBox";
            this.CustomerIDComboBox.Size = new System.Drawing.Size(236, 21);
            this.CustomerIDComboBox.TabIndex = 110;
            // 
            // CustomerMobileTextBox
            // 
            this.CustomerMobileTextBox.Location = new System.Drawing.Point(108, 103);
            this.CustomerMobileTextBox.Name = "CustomerMobileTextBox";
            this.CustomerMobileTextBox.Size = new System.Drawing.Size(368, 20);
            this.CustomerMobileTextBox.TabIndex = 109;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(14, 103);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(38, 13);
            this.label39.TabIndex = 108;
            this.label39.Text = "Mobile";
            // 
            // CustomerEmailTextBox
            // 
            this.CustomerEmailTextBox.Location = new System.Drawing.Point(108, 75);
            this.CustomerEmailTextBox.Name = "CustomerEmailTextBox";
            this.CustomerEmailTextBox.Size = new System.Drawing.Size(368, 20);
            this.CustomerEmailTextBox.TabIndex = 105;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(14, 75);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(32, 13);
            this.label41.TabIndex = 104;
            this.label41.Text = "Email";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(14, 16);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(18, 13);
            this.label42.TabIndex = 102;
            this.label42.Text = "ID";
            // 
            // CustomerFullNameTextBox
            // 
            this.CustomerFullNameTextBox.Location = new System.Drawing.Point(108, 46);
            this.CustomerFullNameTextBox.Name = "CustomerFullNameTextBox";
            this.CustomerFullNameTextBox.Size = new System.Drawing.Size(368, 20);
            this.CustomerFullNameTextBox.TabIndex = 101;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(14, 46);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(54, 13);
            this.label43.TabIndex = 100;
            this.label43.Text = "Full Name";
            // 
            // AddressTabPage
            // 
            this.AddressTabPage.Controls.Add(this.PostalCodeTextBox);
            this.AddressTabPage.Controls.Add(this.label28);
            this.AddressTabPage.Controls.Add(this.CityTownNameTextBox);
            this.AddressTabPage.Controls.Add(this.label29);
            this.AddressTabPage.Controls.Add(this.StateProvinceNameTextBox);
            this.AddressTabPage.Controls.Add(this.label30);
            this.AddressTabPage.Controls.Add(this.DistrictNameTextBox);
            this.AddressTabPage.Controls.Add(this.label24);
            this.AddressTabPage.Controls.Add(this.Street2TextBox);
            this.AddressTabPage.Controls.Add(this.label25);
            this.AddressTabPage.Controls.Add(this.Street3TextBox);
            this.AddressTabPage.Controls.Add(this.label26);
            this.AddressTabPage.Controls.Add(this.Street1TextBox);
            this.AddressTabPage.Controls.Add(this.label27);
            this.AddressTabPage.Location = new System.Drawing.Point(4, 22);
            this.AddressTabPage.Name = "AddressTabPage";
            this.AddressTabPage.Size = new System.Drawing.Size(509, 394);
            this.AddressTabPage.TabIndex = 2;
            this.AddressTabPage.Text = "Address";
            this.AddressTabPage.UseVisualStyleBackColor = true;
            // 
            // PostalCodeTextBox
            // 
            this.PostalCodeTextBox.Location = new System.Drawing.Point(132, 193);
            this.PostalCodeTextBox.Name = "PostalCodeTextBox";
            this.PostalCodeTextBox.Size = new System.Drawing.Size(368, 20);
            this.PostalCodeTextBox.TabIndex = 87;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(6, 193);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(64, 13);
            this.label28.TabIndex = 86;
            this.label28.Text = "Postal Code";
            // 
            // CityTownNameTextBox
            // 
            this.CityTownNameTextBox.Location = new System.Drawing.Point(133, 132);
            this.CityTownNameTextBox.Name = "CityTownNameTextBox";
            this.CityTownNameTextBox.Size = new System.Drawing.Size(367, 20);
            this.CityTownNameTextBox.TabIndex = 85;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(6, 132);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(85, 13);
            this.label29.TabIndex = 84;
            this.label29.Text = "City Town Name";
            // 
            // StateProvinceNameTextBox
            // 
            this.StateProvinceNameTextBox.Location = new System.Drawing.Point(132, 163);
            this.StateProvinceNameTextBox.Name = "StateProvinceNameTextBox";
            this.StateProvinceNameTextBox.Size = new System.Drawing.Size(368, 20);
            this.StateProvinceNameTextBox.TabIndex = 83;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(6, 163);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(108, 13);
            this.label30.TabIndex = 82;
            this.label30.Text = "State Province Name";
            // 
            // DistrictNameTextBox
            // 
            this.DistrictNameTextBox.Location = new System.Drawing.Point(132, 105);
            this.DistrictNameTextBox.Name = "DistrictNameTextBox";
            this.DistrictNameTextBox.Size = new System.Drawing.Size(368, 20);
            this.DistrictNameTextBox.TabIndex = 81;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 105);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(70, 13);
            this.label24.TabIndex = 80;
            this.label24.Text = "District Name";
            // 
            // Street2TextBox
            // 
            this.Street2TextBox.Location = new System.Drawing.Point(133, 44);
            this.Street2TextBox.Name = "Street2TextBox";
            this.Street2TextBox.Size = new System.Drawing.Size(367, 20);
            this.Street2TextBox.TabIndex = 79;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 44);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(41, 13);
            this.label25.TabIndex = 78;
            this.label25.Text = "Street2";
            // 
            // Street3TextBox
            // 
            this.Street3TextBox.Location = new System.Drawing.Point(132, 75);
            this.Street3TextBox.Name = "Street3TextBox";
            this.Street3TextBox.Size = new System.Drawing.Size(368, 20);
            this.Street3TextBox.TabIndex = 77;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(6, 75);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(41, 13);
            this.label26.TabIndex = 76;
            this.label26.Text = "Street3";
            // 
            // Street1TextBox
            // 
            this.Street1TextBox.Location = new System.Drawing.Point(133, 14);
            this.Street1TextBox.Name = "Street1TextBox";
            this.Street1TextBox.Size = new System.Drawing.Size(367, 20);
            this.Street1TextBox.TabIndex = 75;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(6, 14);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(41, 13);
            this.label27.TabIndex = 74;
            this.label27.Text = "Street1";
            // 
            // PaymentTabPage
            // 
            this.PaymentTabPage.Controls.Add(this.MokaTextBox);
            this.PaymentTabPage.Controls.Add(this.label20);
            this.PaymentTabPage.Controls.Add(this.PaypalTextBox);
            this.PaymentTabPage.Controls.Add(this.label21);
            this.PaymentTabPage.Controls.Add(this.iDealTextBox);
            this.PaymentTabPage.Controls.Add(this.label22);
            this.PaymentTabPage.Controls.Add(this.StripeTextBox);
            this.PaymentTabPage.Controls.Add(this.label23);
            this.PaymentTabPage.Location = new System.Drawing.Point(4, 22);
            this.PaymentTabPage.Name = "PaymentTabPage";
            this.PaymentTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.PaymentTabPage.Size = new System.Drawing.Size(509, 394);
            this.PaymentTabPage.TabIndex = 1;
            this.PaymentTabPage.Text = "Payment";
            this.PaymentTabPage.UseVisualStyleBackColor = true;
            // 
            // MokaTextBox
            // 
            this.MokaTextBox.Location = new System.Drawing.Point(133, 101);
            this.MokaTextBox.Name = "MokaTextBox";
            this.MokaTextBox.Size = new System.Drawing.Size(367, 20);
            this.MokaTextBox.TabIndex = 73;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(7, 101);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(34, 13);
            this.label20.TabIndex = 72;
            this.label20.Text = "Moka";
            // 
            // PaypalTextBox
            // 
            this.PaypalTextBox.Location = new System.Drawing.Point(133, 40);
            this.PaypalTextBox.Name = "PaypalTextBox";
            this.PaypalTextBox.Size = new System.Drawing.Size(367, 20);
            this.PaypalTextBox.TabIndex = 71;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(7, 40);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(39, 13);
            this.label21.TabIndex = 70;
            this.label21.Text = "Paypal";
            // 
            // iDealTextBox
            // 
            this.iDealTextBox.Location = new System.Drawing.Point(133, 71);
            this.iDealTextBox.Name = "iDealTextBox";
            this.iDealTextBox.Size = new System.Drawing.Size(367, 20);
            this.iDealTextBox.TabIndex = 69;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(7, 71);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(31, 13);
            this.label22.TabIndex = 68;
            this.label22.Text = "iDeal";
            // 
            // StripeTextBox
            // 
            this.StripeTextBox.Location = new System.Drawing.Point(133, 10);
            this.StripeTextBox.Name = "StripeTextBox";
            this.StripeTextBox.Size = new System.Drawing.Size(367, 20);
            this.StripeTextBox.TabIndex = 67;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 13);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(34, 13);
            this.label23.TabIndex = 66;
            this.label23.Text = "Stripe";
            // 
            // TicketTagsTabPage
            // 
            this.TicketTagsTabPage.Controls.Add(this.TicketTagEtaTextBox);
            this.TicketTagsTabPage.Controls.Add(this.label50);
            this.TicketTagsTabPage.Controls.Add(this.TicketTagDeliveryAreaTextBox);
            this.TicketTagsTabPage.Controls.Add(this.label49);
            this.TicketTagsTabPage.Controls.Add(this.TicketTagAddressTextBox);
            this.TicketTagsTabPage.Controls.Add(this.label31);
            this.TicketTagsTabPage.Controls.Add(this.TicketTagOrderMethodTextBox);
            this.TicketTagsTabPage.Controls.Add(this.label32);
            this.TicketTagsTabPage.Controls.Add(this.TicketTagPaymentMethodTextBox);
            this.TicketTagsTabPage.Controls.Add(this.label33);
            this.TicketTagsTabPage.Controls.Add(this.TicketTagOrderNoTextBox);
            this.TicketTagsTabPage.Controls.Add(this.label34);
            this.TicketTagsTabPage.Controls.Add(this.TicketTagOrderDateTextBox);
            this.TicketTagsTabPage.Controls.Add(this.label35);
            this.TicketTagsTabPage.Controls.Add(this.TicketTagOrderTimeTextBox);
            this.TicketTagsTabPage.Controls.Add(this.label36);
            this.TicketTagsTabPage.Location = new System.Drawing.Point(4, 22);
            this.TicketTagsTabPage.Name = "TicketTagsTabPage";
            this.TicketTagsTabPage.Size = new System.Drawing.Size(509, 394);
            this.TicketTagsTabPage.TabIndex = 3;
            this.TicketTagsTabPage.Text = "Ticket Tags";
            this.TicketTagsTabPage.UseVisualStyleBackColor = true;
            // 
            // TicketTagEtaTextBox
            // 
            this.TicketTagEtaTextBox.Location = new System.Drawing.Point(132, 220);
            this.TicketTagEtaTextBox.Name = "TicketTagEtaTextBox";
            this.TicketTagEtaTextBox.Size = new System.Drawing.Size(368, 20);
            this.TicketTagEtaTextBox.TabIndex = 103;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(6, 220);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(28, 13);
            this.label50.TabIndex = 102;
            this.label50.Text = "ETA";
            // 
            // TicketTagDeliveryAreaTextBox
            // 
            this.TicketTagDeliveryAreaTextBox.Location = new System.Drawing.Point(132, 194);
            this.TicketTagDeliveryAreaTextBox.Name = "TicketTagDeliveryAreaTextBox";
            this.TicketTagDeliveryAreaTextBox.Size = new System.Drawing.Size(368, 20);
            this.TicketTagDeliveryAreaTextBox.TabIndex = 101;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(6, 194);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(70, 13);
            this.label49.TabIndex = 100;
            this.label49.Text = "Delivery Area";
            // 
            // TicketTagAddressTextBox
            // 
            this.TicketTagAddressTextBox.Location = new System.Drawing.Point(132, 168);
            this.TicketTagAddressTextBox.Name = "TicketTagAddressTextBox";
            this.TicketTagAddressTextBox.Size = new System.Drawing.Size(368, 20);
            this.TicketTagAddressTextBox.TabIndex = 99;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(6, 168);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(45, 13);
            this.label31.TabIndex = 98;
            this.label31.Text = "Address";
            // 
            // TicketTagOrderMethodTextBox
            // 
            this.TicketTagOrderMethodTextBox.Location = new System.Drawing.Point(133, 107);
            this.TicketTagOrderMethodTextBox.Name = "TicketTagOrderMethodTextBox";
            this.TicketTagOrderMethodTextBox.Size = new System.Drawing.Size(367, 20);
            this.TicketTagOrderMethodTextBox.TabIndex = 97;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(6, 107);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(72, 13);
            this.label32.TabIndex = 96;
            this.label32.Text = "Order Method";
            // 
            // TicketTagPaymentMethodTextBox
            // 
            this.TicketTagPaymentMethodTextBox.Location = new System.Drawing.Point(132, 138);
            this.TicketTagPaymentMethodTextBox.Name = "TicketTagPaymentMethodTextBox";
            this.TicketTagPaymentMethodTextBox.Size = new System.Drawing.Size(368, 20);
            this.TicketTagPaymentMethodTextBox.TabIndex = 95;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(6, 138);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(87, 13);
            this.label33.TabIndex = 94;
            this.label33.Text = "Payment Method";
            // 
            // TicketTagOrderNoTextBox
            // 
            this.TicketTagOrderNoTextBox.Location = new System.Drawing.Point(132, 80);
            this.TicketTagOrderNoTextBox.Name = "TicketTagOrderNoTextBox";
            this.TicketTagOrderNoTextBox.Size = new System.Drawing.Size(368, 20);
            this.TicketTagOrderNoTextBox.TabIndex = 93;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(6, 80);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(50, 13);
            this.label34.TabIndex = 92;
            this.label34.Text = "Order No";
            // 
            // TicketTagOrderDateTextBox
            // 
            this.TicketTagOrderDateTextBox.Location = new System.Drawing.Point(133, 19);
            this.TicketTagOrderDateTextBox.Name = "TicketTagOrderDateTextBox";
            this.TicketTagOrderDateTextBox.Size = new System.Drawing.Size(367, 20);
            this.TicketTagOrderDateTextBox.TabIndex = 91;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(6, 19);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(59, 13);
            this.label35.TabIndex = 90;
            this.label35.Text = "Order Date";
            // 
            // TicketTagOrderTimeTextBox
            // 
            this.TicketTagOrderTimeTextBox.Location = new System.Drawing.Point(132, 50);
            this.TicketTagOrderTimeTextBox.Name = "TicketTagOrderTimeTextBox";
            this.TicketTagOrderTimeTextBox.Size = new System.Drawing.Size(368, 20);
            this.TicketTagOrderTimeTextBox.TabIndex = 89;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(6, 50);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(59, 13);
            this.label36.TabIndex = 88;
            this.label36.Text = "Order Time";
            // 
            // OrderMethodsTabPage
            // 
            this.OrderMethodsTabPage.Controls.Add(this.OrderMethodTableOrderTextBox);
            this.OrderMethodsTabPage.Controls.Add(this.label40);
            this.OrderMethodsTabPage.Controls.Add(this.OrderMethodPickupTextBox);
            this.OrderMethodsTabPage.Controls.Add(this.label44);
            this.OrderMethodsTabPage.Controls.Add(this.OrderMethodEatInTextBox);
            this.OrderMethodsTabPage.Controls.Add(this.label45);
            this.OrderMethodsTabPage.Controls.Add(this.OrderMethodDeliveryTextBox);
            this.OrderMethodsTabPage.Controls.Add(this.label46);
            this.OrderMethodsTabPage.Location = new System.Drawing.Point(4, 22);
            this.OrderMethodsTabPage.Name = "OrderMethodsTabPage";
            this.OrderMethodsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.OrderMethodsTabPage.Size = new System.Drawing.Size(509, 394);
            this.OrderMethodsTabPage.TabIndex = 5;
            this.OrderMethodsTabPage.Text = "Order Methods";
            this.OrderMethodsTabPage.UseVisualStyleBackColor = true;
            // 
            // OrderMethodTableOrderTextBox
            // 
            this.OrderMethodTableOrderTextBox.Location = new System.Drawing.Point(132, 103);
            this.OrderMethodTableOrderTextBox.Name = "OrderMethodTableOrderTextBox";
            this.OrderMethodTableOrderTextBox.Size = new System.Drawing.Size(368, 20);
            this.OrderMethodTableOrderTextBox.TabIndex = 89;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(6, 103);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(63, 13);
            this.label40.TabIndex = 88;
            this.label40.Text = "Table Order";
            // 
            // OrderMethodPickupTextBox
            // 
            this.OrderMethodPickupTextBox.Location = new System.Drawing.Point(133, 42);
            this.OrderMethodPickupTextBox.Name = "OrderMethodPickupTextBox";
            this.OrderMethodPickupTextBox.Size = new System.Drawing.Size(367, 20);
            this.OrderMethodPickupTextBox.TabIndex = 87;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(6, 42);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(40, 13);
            this.label44.TabIndex = 86;
            this.label44.Text = "Pickup";
            // 
            // OrderMethodEatInTextBox
            // 
            this.OrderMethodEatInTextBox.Location = new System.Drawing.Point(132, 73);
            this.OrderMethodEatInTextBox.Name = "OrderMethodEatInTextBox";
            this.OrderMethodEatInTextBox.Size = new System.Drawing.Size(368, 20);
            this.OrderMethodEatInTextBox.TabIndex = 85;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(6, 73);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(35, 13);
            this.label45.TabIndex = 84;
            this.label45.Text = "Eat In";
            // 
            // OrderMethodDeliveryTextBox
            // 
            this.OrderMethodDeliveryTextBox.Location = new System.Drawing.Point(133, 12);
            this.OrderMethodDeliveryTextBox.Name = "OrderMethodDeliveryTextBox";
            this.OrderMethodDeliveryTextBox.Size = new System.Drawing.Size(367, 20);
            this.OrderMethodDeliveryTextBox.TabIndex = 83;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(6, 12);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(45, 13);
            this.label46.TabIndex = 82;
            this.label46.Text = "Delivery";
            // 
            // DoNotUseQuantityCheckBox
            // 
            this.DoNotUseQuantityCheckBox.Location = new System.Drawing.Point(10, 321);
            this.DoNotUseQuantityCheckBox.Name = "DoNotUseQuantityCheckBox";
            this.DoNotUseQuantityCheckBox.Size = new System.Drawing.Size(238, 24);
            this.DoNotUseQuantityCheckBox.TabIndex = 94;
            this.DoNotUseQuantityCheckBox.Text = "Do not use quantity";
            this.DoNotUseQuantityCheckBox.UseVisualStyleBackColor = true;
            // 
            // SambaPosPosIntegrationSettingsScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(537, 491);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnTestConnection);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SambaPosPosIntegrationSettingsScreen";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " SambaPOS";
            this.Load += new System.EventHandler(this.SambaPosPosIntegrationSettings_Load);
            this.tabControl.ResumeLayout(false);
            this.MessageServerTabPage.ResumeLayout(false);
            this.MessageServerTabPage.PerformLayout();
            this.GeneralTabPage.ResumeLayout(false);
            this.GeneralTabPage.PerformLayout();
            this.CustomerTabPage.ResumeLayout(false);
            this.CustomerTabPage.PerformLayout();
            this.AddressTabPage.ResumeLayout(false);
            this.AddressTabPage.PerformLayout();
            this.PaymentTabPage.ResumeLayout(false);
            this.PaymentTabPage.PerformLayout();
            this.TicketTagsTabPage.ResumeLayout(false);
            this.TicketTagsTabPage.PerformLayout();
            this.OrderMethodsTabPage.ResumeLayout(false);
            this.OrderMethodsTabPage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
