using System;

namespace Zaldaro.Desktop.PosIntegration.SambaPos.DTO
{
    /// <summary>
    /// Connection details and the names of point-of-sale objects to use; each name must match the
    /// server's configuration exactly.
    /// </summary>
    public class SambaPosSettingsDTO
    {
        public string LicenseUserName { get; set; }
        public string Host { get; set; }
        public string ApplicationIdentifier { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string TerminalName { get; set; }
        /// <summary>
        /// Nullable, so an unset value stays null instead of zero.
        /// </summary>
        public int? MelsaTroMenuID { get; set; }

        /// <summary>
        /// Samba POS deki Menu Adı
        /// </summary>
        public string MenuName { get; set; }

        #region EntityTypes

        /// <summary>
        /// Samba POS Kullanıcı Entity Type
        /// </summary>
        public string CutomersEntityType { get; set; }

        /// <summary>
        /// Samba POS Masa Entity Type
        /// </summary>
        public string TablesEntityType { get; set; }


        /// <summary>
        /// Samba POS Paket Siparişin Ticket Type
        /// </summary>
        public string DeliveryTicketType { get; set; }
        /// <summary>
        /// Department used for delivery tickets, paired with DeliveryTicketType.
        /// </summary>
        public string DeliveryDepartment { get; set; }

        /// <summary>
        /// Samba POS Mağazadan Al Siparişin Ticket Type
        /// </summary>
        public string PickupTicketType { get; set; }

        /// <summary>
        /// Samba POS Mağazadan Al Siparişin Department
        /// </summary>
        public string PickupDepartment { get; set; }

        /// <summary>
        /// Samba POS Yerinde Sipariş Department
        /// </summary>
        public string EatInDepartment { get; set; }

        /// <summary>
        /// Samba POS Yerinde Sipariş Ticket Type
        /// </summary>
        public string EatInTicketType { get; set; }
        /// <summary>
        /// Ticket type and department for table orders, used like the other order-method pairs.
        /// </summary>
        public string TableOrderTicketType { get; set; }
        public string TableOrderDepartment { get; set; }

        #endregion

        #region CustomData
        /// <summary>
        /// Samba POS Kullanıcı Komisyon Puan Adı
        /// </summary>
        public string RewardPointName { get; set; }

        /// <summary>
        /// Samba POS Kullanıcı İndirim Adı
        /// </summary>
        public string DiscountName { get; set; }

        /// <summary>
        /// Names of custom fields for fees, charges and tips on the ticket.
        /// </summary>
        public string DeliveryFeeName { get; set; }
        public string ServiceChargeName { get; set; }
        public string CardSurchargeName { get; set; }
        public string TipName { get; set; }
        #endregion

        /// <summary>
        /// Ürün adedi 1 adetden fazla 1 olarak çıksın
        /// </summary>
        public bool DoNotUseQuantity { get; set; }

        /// <summary>
        /// Defaults to FullName, the first enum member, when not set.
        /// </summary>
        public SambaPosCustomerIDType CustomerIDType { get; set; }

        /// <summary>
        /// Names of the customer entity's custom data fields that receive each value.
        /// </summary>
        public string CustomerFullName { get; set; }
        public string CustomerEmail { get; set; }
        public string CustomerMobile { get; set; }
        public string AddressStreet1 { get; set; }
        public string AddressStreet2 { get; set; }
        public string AddressStreet3 { get; set; }
        public string AddressDistrictName { get; set; }
        public string AddressStateProvinceName { get; set; }
        public string AddressCityTownName { get; set; }
        public string AddressPostalCode { get; set; }

        /// <summary>
        /// Payment method names on the server, one for each online payment provider.
        /// </summary>
        public string PaymentMethodStripe { get; set; }
        public string PaymentMethodPaypal { get; set; }
        public string PaymentMethodiDeal { get; set; }
        public string PaymentMethodMoka { get; set; }

        /// <summary>
        /// Ticket tag names written onto the ticket; those with initializers fall back to those
        /// names when left unset.
        /// </summary>
        public string TicketTagOrderDate { get; set; }
        public string TicketTagOrderTime { get; set; }
        public string TicketTagOrderNo { get; set; }
        public string TicketTagOrderMethod { get; set; }
        public string TicketTagDeliveryArea { get; set; } = "Delivery Area";
        public string TicketTagEta { get; set; } = "ETA";
        public string TicketTagPaymentMethod { get; set; }
        public string TicketTagOrderAddress { get; set; }
        /// <summary>
        /// Values written into the order-method tag, one for each order kind.
        /// </summary>
        public string OrderMethodDeliveryName { get; set; } = "Delivery";
        public string OrderMethodPickupName { get; set; } = "Pickup";
        public string OrderMethodEatInName { get; set; } = "EatIn";
        public string OrderMethodTableOrderName { get; set; } = "TableOrder";
    }
}
