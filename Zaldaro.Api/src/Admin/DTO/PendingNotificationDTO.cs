/*
 * Holds counts of pending orders and reservations.
 */
namespace Zaldaro.Api.Admin.DTO
{
    public class PendingNotificationDTO
    {
        public int OrderCount { get; set; }
        public int ReservationCount { get; set; }
    }
}
