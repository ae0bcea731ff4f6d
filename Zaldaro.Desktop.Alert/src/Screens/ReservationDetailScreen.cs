/*
 * Shows one reservation in a fixed, always-on-top dialog, lets staff accept or reject it through
 * the admin client while it is still pending, and prints it. Accept and reject disable the whole
 * form, pass a callback along with the session token and reservation ID, and the callback
 * re-enables the form on the UI thread. On success the main screen's pending list is refreshed. A
 * successful accept locks both decision buttons and, with auto-print on, triggers the print
 * button, while a successful reject closes the form. A print flag, set only after printing
 * succeeds, decides whether closing a pending reservation asks for confirmation.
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
    public partial class ReservationDetailScreen : Form
    {
        private readonly AdminClient _adminClient;
        private readonly PrintService _printService;
        private readonly LinePrintService _linePrintService;
        private readonly ReservationDTO _reservation;
        /// <summary>
        /// Set only after a print call returns without throwing, and read by btnClose_Click to
        /// decide whether to warn.
        /// </summary>
        private bool _isPrinted;

        public ReservationDetailScreen(ReservationDTO reservation)
        {
            _reservation = reservation;
            _adminClient = new AdminClient(new RestClient());
            _printService = new PrintService();
            // The line printer service gets the reservation up front, so its Print call takes no
            // argument, while the other print service receives the reservation on each call.
            _linePrintService = new LinePrintService(_reservation);

            InitializeComponent();

            // Captions are set after InitializeComponent, because that call assigns the designer
            // texts and would otherwise overwrite them.
            Text = Lang.Get(LangKey.RESERVATION);
            lblReservationDateTitle.Text = Lang.Get(LangKey.RESERVATION_DATE);
            lblReservationTimeTitle.Text = Lang.Get(LangKey.RESERVATION_TIME);
            gbxCustomer.Text = Lang.Get(LangKey.CUSTOMER);
            gbxReservation.Text = Lang.Get(LangKey.RESERVATION);
            lblNumberOfPeopleTitle.Text = Lang.Get(LangKey.NUMBER_OF_PEOPLE);
            lblNotes.Text = Lang.Get(LangKey.NOTE);
            btnApprove.Text = Lang.Get(LangKey.ACCEPT);
            btnReject.Text = Lang.Get(LangKey.REJECT);
            btnClose.Text = Lang.Get(LangKey.CLOSE);
            btnPrint.Text = Lang.Get(LangKey.PRINT);
        }

        private void AcceptReservationCompleted(RestResponse<BaseResponse> response)
        {
            // Invoke runs the handling on the thread that created the form's controls, so the
            // callback can update them whichever thread it arrives on.
            Invoke(new MethodInvoker(() =>
            {
                Enabled = true;

                // Success needs a response, a Completed status, a body and error code 0; every
                // other case falls to the error message.
                if (response != null && response.ResponseStatus == RestResponseStatus.Completed && response.Data != null && response.Data.ErrorCode == 0)
                {
                    // The loaded reservation's status is not changed here, so the buttons stay
                    // visible, and disabling them stops a second accept or reject.
                    btnApprove.Enabled = false;
                    btnReject.Enabled = false;

                    MainScreen.Instance.RefreshPendingReservations();

                    if (AppSettings.Current.AutoPrint)
                    {
                        // PerformClick reuses btnPrint_Click, so the print flag and its error
                        // handling apply as for a manual print.
                        btnPrint.PerformClick();
                    }
                }
                else
                {
                    // When the response or its body is missing, error code 0 is passed to the
                    // lookup.
                    MessageBox.Show(EnumHelper.ErrorCodeToString(response != null && response.Data != null ? response.Data.ErrorCode : 0), Lang.Get(LangKey.ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }));
        }

        private void RejectReservationCompleted(RestResponse<BaseResponse> response)
        {
            Invoke(new MethodInvoker(() =>
            {
                Enabled = true;

                if (response != null && response.ResponseStatus == RestResponseStatus.Completed && response.Data != null && response.Data.ErrorCode == 0)
                {
                    MainScreen.Instance.RefreshPendingReservations();

                    // Closing here goes straight to Close and skips the close-without-printing
                    // prompt in btnClose_Click.
                    Close();
                }
                else
                {
                    MessageBox.Show(EnumHelper.ErrorCodeToString(response != null && response.Data != null ? response.Data.ErrorCode : 0), Lang.Get(LangKey.ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }));
        }

        private void ReservationDetailScreen_Shown(object sender, EventArgs e)
        {
            // Only a pending reservation offers accept and reject, and only then does closing
            // warn.
            if (_reservation.Status == (byte)ReservationStatus.Pending)
            {
                btnApprove.Visible = true;
                btnReject.Visible = true;
            }

            // Date and time are both taken from the one ReservationDate value.
            lblReservationDate.Text = DateTimeHelper.GetDate(_reservation.ReservationDate);
            lblReservationTime.Text = DateTimeHelper.GetTime(_reservation.ReservationDate);
            txtCustomer.Text = $"{Lang.Get(LangKey.FULL_NAME)}: {_reservation.Customer.FullName}\r\n\r\n{Lang.Get(LangKey.MOBILE)}: {_reservation.Customer.Mobile}\r\n\r\n{Lang.Get(LangKey.PHONE)}: {_reservation.Phone}";
            lblNumberOfPeople.Text = _reservation.NumberOfPeople.ToString();
            txtNotes.Text = _reservation.Note;
        }

        private void btnApprove_Click(object sender, EventArgs e)
        {
            // Disabling the form blocks further clicks until the callback re-enables it, on
            // success or failure.
            Enabled = false;

            _adminClient.AcceptReservation(SessionService.SessionToken, _reservation.ID, AcceptReservationCompleted);
        }

        private void btnReject_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Lang.Get(LangKey.REJECT_RESERVATION_CONFIRMATION), Lang.Get(LangKey.WARNING), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                Enabled = false;

                _adminClient.RejectReservation(SessionService.SessionToken, _reservation.ID, RejectReservationCompleted);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Example: a pending, unprinted reservation asks first, and answering No keeps the
            // form open; a printed or non-pending one closes at once. The prompt lives only in
            // this handler, so other ways of closing do not show it.
            if (_reservation.Status == (byte)ReservationStatus.Pending && !_isPrinted)
            {
                if (MessageBox.Show(Lang.Get(LangKey.CLOSE_WITHOUT_PRINTING), Lang.Get(LangKey.WARNING), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }
            }

            Close();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // The POS setting picks the path: the line printer, or otherwise the print service
                // with the configured template source.
                if (AppSettings.Current.PosPrinter)
                {
                    _linePrintService.Print();
                }
                else
                {
                    _printService.PrintReservation(_reservation, AppSettings.Current.PrintTemplateSource);   
                }

                _isPrinted = true;
            }
            catch (Exception)
            {
                MessageBox.Show(Lang.Get(LangKey.ERROR_TRY_AGAIN), Lang.Get(LangKey.ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ReservationDetailScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the main screen's static reference to this dialog once it closes by any
            // route, so it does not point at a closed form.
            MainScreen.ReservationDetailScreenInstance = null;
        }
    }
}
