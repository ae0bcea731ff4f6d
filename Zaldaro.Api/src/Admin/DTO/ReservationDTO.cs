/*
 * Holds one reservation with its customer, date, party size and status.
 */
using System;

namespace Zaldaro.Api.Admin.DTO
{
    public class ReservationDTO
    {
        public int ID { get; set; }
        public CustomerDTO Customer { get; set; }
        public DateTime ReservationDate { get; set; }
        public byte NumberOfPeople { get; set; }
        public string Phone { get; set; }
        public string Note { get; set; }
        /// <summary>
        /// Raw byte, not the ReservationStatus enum, so any cast is left to callers.
        /// </summary>
        public byte Status { get; set; }
        public DateTime CreationDate { get; set; }
    }
}
