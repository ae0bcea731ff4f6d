/*
 * Numeric codes shared by the DTOs. Each enum fixes its values, so the number is what is stored
 * and sent, not the name. Most enums are byte-backed. ErrorCode is ushort, which matches the
 * ushort errorCode taken by the response constructors.
 */
namespace Zaldaro.Api.Admin.DTO
{
    public enum ComboGroupType : byte
    {
        Category = 1,
        Product = 2,
        MealDealDetail = 3
    }

    /// <summary>
    /// Backed by ushort to fit the errorCode parameter of the response constructors; values between
    /// 2 and 20 have no name.
    /// </summary>
    public enum ErrorCode : ushort
    {
        Generic = 1,
        UpdateRequired = 2,
        InvalidCredentials = 20,
        InvalidSession = 21
    }

    /// <summary>
    /// Numbering starts at 1, so default(LicenseStatus) is 0 and has no name.
    /// </summary>
    public enum LicenseStatus
    {
        Active = 1,
        WillExpire = 2,
        ExpireWarning = 3,
        Expired = 4
    }

    public enum MenuImportDeleteType
    {
        DoNotDelete = 1,
        DeleteAll = 2,
        DeleteNotIncluded = 3
    }

    public enum MenuImportSkipField
    {
        Name = 1,
        Description = 2,
        Price = 3,
        Image = 4,
        Visibility = 5,
        SortOrder = 6
    }

    public enum OrderListStatus
    {
        Active = 1,
        Processing = 2,
        Scheduled = 3,
        Completed = 4
    }

    public enum OrderMethod : byte
    {
        Delivery = 1,
        Pickup = 2,
        EatIn = 3,
        TableOrder = 4,
        RoomService = 5,
        SeatService = 6,
        ScanAndGo = 7
    }

    /// <summary>
    /// After ReceivedByPos the values jump by ten, so a stored 55 casts without error but matches
    /// no name.
    /// </summary>
    public enum OrderState
    {
        Created = 1,
        ReceivedByPos = 10,
        Preparing = 50,
        Prepared = 60,
        ReadyForPickup = 70,
        InDelivery = 80,
        Delivered = 90
    }

    /// <summary>
    /// Deleted is 0, so an OrderStatus field that was never set reads as Deleted, not Pending.
    /// </summary>
    public enum OrderStatus : byte
    {
        Deleted = 0,
        Pending = 1,
        Accepted = 2,
        Rejected = 3
    }

    /// <summary>
    /// Int-backed, unlike PaymentMethodType; the values fall in two runs, 1 to 12 and 203 to 214.
    /// </summary>
    public enum PaymentMethodEnum
    {
        RewardPoints = 1,
        Cod = 2,
        CreditCard = 3,
        TicketCard = 4,
        TicketCheck = 5,
        SodexoCard = 6,
        SodexoCheck = 7,
        MultinetCard = 8,
        SetCard = 9,
        WinwinCheck = 10,
        MetropolCard = 11,
        PayeKart = 12,
        PayPal = 203,
        Stripe = 204,
        Iyzico = 205,
        MollieIdeal = 206,
        Moka = 207,
        MetropolCardOnline = 208,
        PayU = 209,
        StripeElements = 210,
        PayPalRest = 211,
        PayFort = 212,
        Paymentsense = 213,
        PayAll = 214
    }

    public enum PaymentMethodType : byte
    {
        RewardPoints = 1,
        OnDelivery = 2,
        PayPal = 3,
        CreditCard = 4,
        TrueLayerPaymentDevice = 5
    }  
            
    public enum ProductType : byte
    {
        Simple = 1,
        Variant = 2,
        Combo = 3
    }

    public enum ReservationStatus : byte
    {
        Deleted = 0,
        Pending = 1,
        Accepted = 2,
        Rejected = 3,
        Cancelled = 4
    }

    /// <summary>
    /// Puts Deleted at 0, as OrderStatus and ReservationStatus do.
    /// </summary>
    public enum Status : byte
    {
        Deleted = 0,
        Active = 1,
        Inactive = 2
    }

    public enum StoreType : byte
    {
        Web = 1,
        Mobile = 2,
        Pos = 3,
        MobileAppIOS = 4,
        MobileAppAndroid = 5
    }
}
