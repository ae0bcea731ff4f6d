/*
 * Lays out a receipt as fixed-width text lines and sends it to a LinePrinter. The input is one of
 * three things: a single order, a single reservation, or a list of per-payment-method totals for a
 * daily report. Each constructor stores only its own input and then calls Init, which reads the
 * line width, printer name and character code from AppSettings.Current and builds the LinePrinter.
 * Print checks the inputs in a fixed order (order, then reservation, then report) and prints only
 * the first one that is non-null. All copies go inside one StartDocument/EndDocument pair, with a
 * Cut after each copy.
 */
using Zaldaro.Api.Admin.DTO;
using Zaldaro.Desktop.Alert.Helper;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace Zaldaro.Desktop.Alert.Services
{
    public class LinePrintService
    {
        /// <summary>
        /// Only one of these three inputs is set, by whichever constructor ran; the other two stay
        /// null, and Print uses that null check to choose the layout.
        /// </summary>
        private OrderDTO _order;
        private ReservationDTO _reservation;
        private List<OrderListByPaymentMethodDTO> _ordersByPaymentMethod;
        private LinePrinter _linePrinter;
        /// <summary>
        /// Width of a line in characters, which all column layout below is worked out from. Item
        /// rows keep 8 characters at the right for the amount, report rows keep 10, and total rows
        /// keep 12.
        /// </summary>
        int _maxCharsPerLine;
        /// <summary>
        /// Printer name given to LinePrinter. It comes from settings, or, when that setting is null
        /// or empty, from a new PrinterSettings, whose PrinterName is the system default printer.
        /// </summary>
        string _printer;

        public LinePrintService(OrderDTO order)
        {
            _order = order;
            Init();
        }

        public LinePrintService(ReservationDTO reservation)
        {
            _reservation = reservation;
            Init();
        }

        public LinePrintService(List<OrderListByPaymentMethodDTO> ordersByPaymentMethod)
        {
            _ordersByPaymentMethod = ordersByPaymentMethod;
            Init();
        }

        /// <summary>
        /// Must run before Print because it creates _linePrinter; each constructor calls it right
        /// after storing its input.
        /// </summary>
        void Init()
        {
            _maxCharsPerLine = AppSettings.Current.CharsPerLine;

            if (!string.IsNullOrEmpty(AppSettings.Current.Printer))
            {
                _printer = AppSettings.Current.Printer;
            }
            else
            {
                PrinterSettings printerSettings = new PrinterSettings();
                _printer = printerSettings.PrinterName;
            }

            // Stays null when no entry of CharacterCodeTable has a CodePage equal to the
            // configured Encoding, and is then passed to LinePrinter as null.
            CharacterCode code = null;

            // The first matching entry wins, and the loop stops there, so later entries with the
            // same code page are never used.
            foreach (var characterCode in new CharacterCodeTable())
            {
                if (characterCode.CodePage == AppSettings.Current.Encoding)
                {
                    code = characterCode;
                    break;
                }
            }

            _linePrinter = new LinePrinter(_printer, _maxCharsPerLine, code);
        }

        /// <summary>
        /// Prints nothing when all three inputs are null.
        /// </summary>
        public void Print()
        {
            if (_order != null)
            {
                // The finally makes EndDocument run even when a write or a property access throws
                // partway through a copy.
                try
                {
                    _linePrinter.StartDocument();

                    // Each copy repeats the whole receipt and ends with its own Cut. When
                    // PrintCopies is 0 or less, the loop body never runs and an empty document is
                    // started and ended.
                    for (int i = 0; i < AppSettings.Current.PrintCopies; i++)
                    {
                        _linePrinter.WriteLine($"#{_order.ID}", PrintingStyle.Normal);
                        _linePrinter.WriteLine("", PrintingStyle.Normal);

                        _linePrinter.WriteLine(DateTimeHelper.GetDateTime(_order.CreationDate), PrintingStyle.Normal);
                        _linePrinter.WriteLine("", PrintingStyle.Normal);

                        if (_order.OrderDate.HasValue)
                        {
                            _linePrinter.WriteLine($"{Lang.Get(LangKey.ORDER_DATE)}: *** {DateTimeHelper.GetDateTime(_order.OrderDate.Value)}", PrintingStyle.Normal);
                            _linePrinter.WriteLine("", PrintingStyle.Normal);
                        }

                        _linePrinter.WriteLine($"{Lang.Get(LangKey.ORDER_METHOD)}: {EnumHelper.OrderMethodToString(_order.OrderMethod)}", PrintingStyle.Normal);
                        _linePrinter.WriteLine("", PrintingStyle.Normal);

                        // The four location checks below are separate, but an OrderMethod value
                        // equals at most one of them, so at most one of the number-of-people,
                        // table, room or seat lines is printed.
                        if (_order.OrderMethod == OrderMethod.EatIn)
                        {
                            _linePrinter.WriteLine($"{Lang.Get(LangKey.NUMBER_OF_PEOPLE)}: {_order.NumberOfPeople}", PrintingStyle.Normal);
                            _linePrinter.WriteLine("", PrintingStyle.Normal);
                        }

                        if (_order.OrderMethod == OrderMethod.TableOrder)
                        {
                            // Table, Room and Seat are read only for their matching order method,
                            // so for the other methods they are never touched.
                            _linePrinter.WriteLine($"{Lang.Get(LangKey.TABLE)}: {_order.Table.Name}", PrintingStyle.Normal);
                            _linePrinter.WriteLine("", PrintingStyle.Normal);
                        }

                        if (_order.OrderMethod == OrderMethod.RoomService)
                        {
                            _linePrinter.WriteLine($"{Lang.Get(LangKey.ROOM)}: {_order.Room.Name}", PrintingStyle.Normal);
                            _linePrinter.WriteLine("", PrintingStyle.Normal);
                        }

                        if (_order.OrderMethod == OrderMethod.SeatService)
                        {
                            _linePrinter.WriteLine($"{Lang.Get(LangKey.SEAT)}: {_order.Seat.Name}", PrintingStyle.Normal);
                            _linePrinter.WriteLine("", PrintingStyle.Normal);
                        }

                        _linePrinter.WriteLine(_order.Customer.FullName, PrintingStyle.Normal);

                        if (!string.IsNullOrEmpty(_order.Customer.Mobile))
                        {
                            _linePrinter.WriteLine($"{Lang.Get(LangKey.MOBILE)}: {_order.Customer.Mobile}", PrintingStyle.Normal);
                        }

                        // The order phone is printed only when it is non-empty and different from
                        // the customer mobile, so the same number is not printed twice.
                        if (!string.IsNullOrEmpty(_order.Phone) && _order.Customer.Mobile != _order.Phone)
                        {
                            _linePrinter.WriteLine($"{Lang.Get(LangKey.PHONE)}: {_order.Phone}", PrintingStyle.Normal);
                        }

                        if (_order.OrderMethod == OrderMethod.Delivery)
                        {
                            // For delivery, the address phone is likewise compared with the
                            // customer mobile and is printed only when the two differ.
                            if (_order.Customer.Mobile != _order.CustomerAddress.Phone)
                            {
                                _linePrinter.WriteLine($"{Lang.Get(LangKey.PHONE)}: {_order.CustomerAddress.Phone}", PrintingStyle.Normal);
                                _linePrinter.WriteLine("", PrintingStyle.Normal);
                            }

                            // Trim removes only the spaces at the two ends, left there by empty
                            // street parts; an empty middle part still leaves a double space.
                            _linePrinter.WriteLine($"{_order.CustomerAddress.Street1} {_order.CustomerAddress.Street2} {_order.CustomerAddress.Street3}".Trim(), PrintingStyle.Normal);
                            _linePrinter.WriteLine($"{Lang.Get(LangKey.APARTMENT_NO)}: {_order.CustomerAddress.ApartmentNo} / {Lang.Get(LangKey.BUILDING_NO)}: {_order.CustomerAddress.BuildingNo} / {Lang.Get(LangKey.FLOOR)}: {_order.CustomerAddress.Floor}".Trim(), PrintingStyle.Normal);
                            _linePrinter.WriteLine($"{_order.CustomerAddress.DistrictName} {_order.CustomerAddress.CityTownName} {_order.CustomerAddress.StateProvinceName} {_order.CustomerAddress.PostalCode}".Trim(), PrintingStyle.Normal);

                            if (!string.IsNullOrEmpty(_order.CustomerAddress.Directions))
                            {
                                _linePrinter.WriteLine(_order.CustomerAddress.Directions, PrintingStyle.Normal);
                            }
                            _linePrinter.WriteLine("", PrintingStyle.Normal);
                        }

                        // Only notes marked IsPrintable are printed, each starting with "***" and
                        // followed by a blank line.
                        if (_order.Customer.Notes != null)
                        {
                            foreach (CustomerNoteDTO note in _order.Customer.Notes)
                            {
                                if (note.IsPrintable)
                                {
                                    _linePrinter.WriteLine($"*** {note.Note}", PrintingStyle.Normal);
                                    _linePrinter.WriteLine("", PrintingStyle.Normal);
                                }
                            }
                        }

                        if (_order.PaymentMethod != null)
                        {
                            _linePrinter.WriteLine($"{Lang.Get(LangKey.PAYMENT_METHOD)}: {_order.PaymentMethod.Name}", PrintingStyle.Normal);
                            _linePrinter.WriteLine("", PrintingStyle.Normal);
                        }

                        _linePrinter.PrintFullLine('-');

                        // Each item row has the quantity and name on the left and the total
                        // right-aligned in the last 8 characters.
                        foreach (OrderItemDTO item in _order.Items)
                        {
                            // The "0" format prints the quantity with no decimals, so a quantity
                            // of 2.00 shows as "2x".
                            string itemQuantityAndName = $"{item.Quantity:0}x {item.Name}";

                            string title = itemQuantityAndName;
                            string wrappedText = string.Empty;

                            // Example with a width of 32: the name column is 24 characters. "2x
                            // Chicken shawarma wrap large" (30 characters) splits into "2x Chicken
                            // shawarma wrap" on the row and " large" on the next line. Only one
                            // split is made, so the rest is printed as one line whatever its
                            // length. The width must be at least 8, because Substring and PadRight
                            // throw on a negative length.
                            if (title.Length > _maxCharsPerLine - 8)
                            {
                                title = itemQuantityAndName.Substring(0, _maxCharsPerLine - 8);
                                wrappedText = itemQuantityAndName.Substring(_maxCharsPerLine - 8);
                            }

                            _linePrinter.Write(title.PadRight(_maxCharsPerLine - 8));
                            // PadLeft only adds padding and never cuts, so a total longer than 8
                            // characters makes the row wider than the line.
                            _linePrinter.WriteLine(item.Total.ToString("0.00").PadLeft(8), PrintingStyle.Normal);

                            if (!string.IsNullOrEmpty(wrappedText))
                            {
                                _linePrinter.WriteLine(wrappedText, PrintingStyle.Normal);
                            }

                            foreach (var option in item.Options)
                            {
                                string optionValues = string.Empty;

                                // Joins the value names with " / ", so the values Large and Extra
                                // cheese print as "   * Large / Extra cheese". An option with no
                                // values prints just "   * ".
                                for (int j = 0; j < option.Values.Count; j++)
                                {
                                    OptionValueDTO optionValue = option.Values[j];

                                    optionValues += optionValue.Name;

                                    if (j != option.Values.Count - 1)
                                    {
                                        optionValues += " / ";
                                    }
                                }

                                _linePrinter.WriteLine($"   * {optionValues}", PrintingStyle.Normal);
                            }

                            // The item note, when present, goes under the options and before the
                            // blank line that separates items.
                            if (!string.IsNullOrEmpty(item.Note))
                            {
                                _linePrinter.WriteLine($"{Lang.Get(LangKey.NOTE)}: {item.Note}", PrintingStyle.Normal);
                            }

                            _linePrinter.WriteLine("", PrintingStyle.Normal);
                        }

                        _linePrinter.PrintFullLine('-');

                        // Subtotal, discount and used points are printed together, and only when
                        // SubTotal differs from Total, even if some of the three are zero.
                        if (_order.SubTotal != _order.Total)
                        {
                            // Total rows right-align the label in the first width−12 characters
                            // and the amount in the last 12. With a width of 32, that gives a
                            // 20-character label field and a 12-character amount field.
                            _linePrinter.Write(Lang.Get(LangKey.SUBTOTAL).PadLeft(_maxCharsPerLine - 12));
                            _linePrinter.WriteLine(CurrencyHelper.GetFormatted(_order.SubTotal, true).PadLeft(12), PrintingStyle.Normal);

                            _linePrinter.Write(Lang.Get(LangKey.DISCOUNT).PadLeft(_maxCharsPerLine - 12));
                            _linePrinter.WriteLine(CurrencyHelper.GetFormatted(_order.Discount, true).PadLeft(12), PrintingStyle.Normal);

                            _linePrinter.Write(Lang.Get(LangKey.USED_POINTS).PadLeft(_maxCharsPerLine - 12));
                            _linePrinter.WriteLine(CurrencyHelper.GetFormatted(_order.UsedPoints, true).PadLeft(12), PrintingStyle.Normal);
                        }

                        // Each of the following rows appears only when its amount is greater than
                        // zero, while the Total row is always printed.
                        if (_order.DeliveryFee > 0)
                        {
                            _linePrinter.Write(Lang.Get(LangKey.DELIVERY_FEE).PadLeft(_maxCharsPerLine - 12));
                            _linePrinter.WriteLine(CurrencyHelper.GetFormatted(_order.DeliveryFee, true).PadLeft(12), PrintingStyle.Normal);
                        }

                        if (_order.CardSurcharge > 0)
                        {
                            _linePrinter.Write(Lang.Get(LangKey.CARD_SURCHARGE).PadLeft(_maxCharsPerLine - 12));
                            _linePrinter.WriteLine(CurrencyHelper.GetFormatted(_order.CardSurcharge, true).PadLeft(12), PrintingStyle.Normal);
                        }

                        if (_order.ServiceCharge > 0)
                        {
                            _linePrinter.Write(Lang.Get(LangKey.SERVICE_CHARGE).PadLeft(_maxCharsPerLine - 12));
                            _linePrinter.WriteLine(CurrencyHelper.GetFormatted(_order.ServiceCharge, true).PadLeft(12), PrintingStyle.Normal);
                        }

                        if (_order.Tip > 0)
                        {
                            _linePrinter.Write(Lang.Get(LangKey.TIP).PadLeft(_maxCharsPerLine - 12));
                            _linePrinter.WriteLine(CurrencyHelper.GetFormatted(_order.Tip, true).PadLeft(12), PrintingStyle.Normal);
                        }

                        if (_order.Tax.Tax > 0)
                        {
                            _linePrinter.Write(Lang.Get(LangKey.TAX).PadLeft(_maxCharsPerLine - 12));
                            _linePrinter.WriteLine(CurrencyHelper.GetFormatted(_order.Tax.Tax, true).PadLeft(12), PrintingStyle.Normal);
                        }

                        _linePrinter.Write(Lang.Get(LangKey.TOTAL).PadLeft(_maxCharsPerLine - 12));
                        _linePrinter.WriteLine(CurrencyHelper.GetFormatted(_order.Total, true).PadLeft(12), PrintingStyle.Normal);

                        _linePrinter.PrintFullLine('-');

                        _linePrinter.WriteLine("", PrintingStyle.Normal);

                        // The order note comes after the closing rule and blank line and starts
                        // with "***"; nothing is printed when it is null or empty.
                        if (!string.IsNullOrEmpty(_order.Note))
                        {
                            _linePrinter.WriteLine($"*** {_order.Note}", PrintingStyle.Normal);
                        }

                        // Cut sits inside the loop, so every copy is cut off separately.
                        _linePrinter.Cut();
                    }
                }
                finally
                {
                    _linePrinter.EndDocument();
                }
            }
            else if (_reservation != null)
            {
                try
                {
                    // Reservation slips follow the same document, copy and cut pattern as orders.
                    _linePrinter.StartDocument();

                    for (int i = 0; i < AppSettings.Current.PrintCopies; i++)
                    {
                        _linePrinter.WriteLine($"{_reservation.Customer.FullName}", PrintingStyle.Normal);

                        if (!string.IsNullOrEmpty(_reservation.Customer.Mobile))
                        {
                            _linePrinter.WriteLine($"{Lang.Get(LangKey.MOBILE)}: {_reservation.Customer.Mobile}", PrintingStyle.Normal);
                        }

                        // Unlike the mobile line, the phone line is always printed, even when
                        // Phone is null or empty.
                        _linePrinter.WriteLine($"{Lang.Get(LangKey.PHONE)}: {_reservation.Phone}", PrintingStyle.Normal);
                        _linePrinter.WriteLine("", PrintingStyle.Normal);

                        _linePrinter.WriteLine($"{Lang.Get(LangKey.RESERVATION_DATE)}: {DateTimeHelper.GetDateTime(_reservation.ReservationDate)}", PrintingStyle.Normal);
                        _linePrinter.WriteLine("", PrintingStyle.Normal);

                        // The count is placed into the localized NUMBER_OF_PEOPLE_FORMAT string,
                        // and that result follows the label.
                        _linePrinter.WriteLine($"{Lang.Get(LangKey.NUMBER_OF_PEOPLE)}: {string.Format(Lang.Get(LangKey.NUMBER_OF_PEOPLE_FORMAT), _reservation.NumberOfPeople)}", PrintingStyle.Normal);
                        _linePrinter.WriteLine("", PrintingStyle.Normal);

                        if (!string.IsNullOrEmpty(_reservation.Note))
                        {
                            _linePrinter.WriteLine($"{Lang.Get(LangKey.NOTE)}: {_reservation.Note}", PrintingStyle.Normal);
                        }

                        _linePrinter.Cut();
                    }
                }
                finally
                {
                    _linePrinter.EndDocument();
                }
            }
            else if (_ordersByPaymentMethod != null)
            {
                try
                {
                    _linePrinter.StartDocument();

                    for (int i = 0; i < AppSettings.Current.PrintCopies; i++)
                    {
                        // The report header uses the local time at the moment of printing, because
                        // the input list has no date of its own.
                        _linePrinter.WriteLine($"{Lang.Get(LangKey.DAILYREPORT)}", PrintingStyle.Normal);
                        _linePrinter.WriteLine("", PrintingStyle.Normal);
                        _linePrinter.WriteLine(DateTimeHelper.GetDateTime(System.DateTime.Now), PrintingStyle.Normal);
                        _linePrinter.WriteLine("", PrintingStyle.Normal);
                        _linePrinter.PrintFullLine('-');

                        foreach (OrderListByPaymentMethodDTO item in _ordersByPaymentMethod)
                        {
                            // The count is printed as a whole number before the payment method
                            // name, so 5 orders paid by a method print as "5x " followed by that
                            // method.
                            string itemQuantityAndName = $"{item.Count:0}x {item.PaymentMethod}";

                            string title = itemQuantityAndName;
                            string wrappedText = string.Empty;

                            // Same one-split wrapping as the item rows but with a 10-character
                            // amount column, so a width of 32 leaves 22 characters for the text
                            // and the width must be at least 10.
                            if (title.Length > _maxCharsPerLine - 10)
                            {
                                title = itemQuantityAndName.Substring(0, _maxCharsPerLine - 10);
                                wrappedText = itemQuantityAndName.Substring(_maxCharsPerLine - 10);
                            }

                            _linePrinter.Write(title.PadRight(_maxCharsPerLine - 10));
                            _linePrinter.WriteLine(item.Total.ToString("0.00").PadLeft(10), PrintingStyle.Normal);

                            if (!string.IsNullOrEmpty(wrappedText))
                            {
                                _linePrinter.WriteLine(wrappedText, PrintingStyle.Normal);
                            }

                            // The order method is printed on its own line under each row, and then
                            // a blank line and a rule close that block.
                            _linePrinter.WriteLine(EnumHelper.OrderMethodToString(item.OrderMethod), PrintingStyle.Normal);
                            _linePrinter.WriteLine("", PrintingStyle.Normal);
                            _linePrinter.PrintFullLine('-');
                        }
                        _linePrinter.Cut();
                    }
                }
                finally
                {
                    _linePrinter.EndDocument();
                }
            }
        }

    }

}
