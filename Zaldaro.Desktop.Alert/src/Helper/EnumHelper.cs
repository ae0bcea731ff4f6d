/*
 * Turns order methods and service error codes into localised text through Lang.Get, so screens
 * show words instead of enum values. An order method with no case gets the OTHER text.
 */
using Zaldaro.Api.Admin.DTO;

namespace Zaldaro.Desktop.Alert.Helper
{
    public static class EnumHelper
    {
        public static string OrderMethodToString(OrderMethod orderMethod)
        {
            switch (orderMethod)
            {
                case OrderMethod.Delivery: return Lang.Get(LangKey.ORDER_METHOD_DELIVERY);
                case OrderMethod.Pickup: return Lang.Get(LangKey.ORDER_METHOD_PICKUP);
                case OrderMethod.EatIn: return Lang.Get(LangKey.ORDER_METHOD_EATIN);
                case OrderMethod.TableOrder: return Lang.Get(LangKey.ORDER_METHOD_TABLEORDER);
                // Room and seat service use the plain ROOM and SEAT words, not ORDER_METHOD keys.
                case OrderMethod.RoomService: return Lang.Get(LangKey.ROOM);
                case OrderMethod.SeatService: return Lang.Get(LangKey.SEAT);
                default: return Lang.Get(LangKey.OTHER);
            }
        }

        /// <summary>
        /// The text the user sees for a service error code; 0, which a failed connection leaves,
        /// and unknown codes ask to try again.
        /// </summary>
        public static string ErrorCodeToString(int errorCode)
        {
            // The int is cast with no range check, so any number gets through the switch. A number
            // that matches no named case gets the try-again text.
            switch ((ErrorCode)errorCode)
            {
                case ErrorCode.UpdateRequired: return Lang.Get(LangKey.ERROR_UPDATE_REQUIRED);
                case ErrorCode.InvalidCredentials: return Lang.Get(LangKey.ERROR_INVALID_CREDENTIALS);
                case ErrorCode.InvalidSession: return Lang.Get(LangKey.ERROR_INVALID_SESSION);
                default: return Lang.Get(LangKey.ERROR_TRY_AGAIN);
            }
        }
    }
}
