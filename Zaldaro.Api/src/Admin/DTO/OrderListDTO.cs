/*
 * Holds one row of an order list: store type, order method, customer details, payment, totals,
 * state and timestamps.
 */
using System;

namespace Zaldaro.Api.Admin.DTO
{
    public class OrderListDTO
    {
        public int ID { get; set; }
        public StoreType StoreType { get; set; }
        public OrderMethod OrderMethod { get; set; }

        

        public int? CustomerID { get; set; }
        public string CustomerFullName { get; set; }
        public string CustomerEmail { get; set; }
        public string CustomerMobile { get; set; }
        public string CustomerAddress { get; set; }

        
        public PaymentMethodType? PaymentMethodType { get; set; }
        public PaymentMethodEnum? PaymentMethod { get; set; }

        public bool IsPaid { get; set; }

        public string RestaurantName { get; set; }

        public DateTime? OrderDate { get; set; }
        public int? Review { get; set; }

        public decimal Total { get; set; }
        /// <summary>
        /// Status and OrderState are raw bytes rather than enums, and OrderState may be absent.
        /// </summary>
        public byte Status { get; set; }

        public byte? OrderState { get; set; }

        public int? PosIntegrationStatus { get; set; }

        public DateTime CreationDate { get; set; }

    }
}
