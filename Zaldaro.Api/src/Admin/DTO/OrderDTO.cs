/*
 * Carries a full order: who placed it, where it goes, how it is paid, its items and its money
 * breakdown. Nested DTOs and lists are never created here, so any of them may be null.
 */
using System;
using System.Collections.Generic;

namespace Zaldaro.Api.Admin.DTO
{
    public class OrderDTO
    {
        public int ID { get; set; }
        public string ExternalID { get; set; }
        public RestaurantDTO Restaurant { get; set; }
        public CustomerDTO Customer { get; set; }
        public int NumberOfOrders { get; set; }
        public OrderMethod OrderMethod { get; set; }
        public CustomerAddressDTO CustomerAddress { get; set; }
        /// <summary>
        /// Nullable byte, so the number of people is optional and capped at 255.
        /// </summary>
        public byte? NumberOfPeople { get; set; }
        public RestaurantTableDTO Table { get; set; }
        public RestaurantRoomDTO Room { get; set; }
        public RestaurantSeatDTO Seat { get; set; }
        public PaymentMethodDTO PaymentMethod { get; set; }
        public OrderDeliveryAreaDTO DeliveryArea { get; set; }
        public string Phone { get; set; }
        /// <summary>
        /// Nullable, unlike CreationDate, which always holds a value.
        /// </summary>
        public DateTime? OrderDate { get; set; }
        public string Note { get; set; }
        public List<OrderItemDTO> Items { get; set; }
        public decimal SubTotal { get; set; }
        public decimal Discount { get; set; }
        public decimal DeliveryFee { get; set; }
        public decimal CardSurcharge { get; set; }
        public decimal ServiceCharge { get; set; }
        public decimal UsedPoints { get; set; }
        public TaxDTO Tax { get; set; }
        public decimal Tip { get; set; }
        public decimal Total { get; set; }
        public int? Eta { get; set; }
        /// <summary>
        /// Defaults to Deleted when unset, because Deleted has the value 0.
        /// </summary>
        public OrderStatus Status { get; set; }
        public DateTime CreationDate { get; set; }
    }
}
