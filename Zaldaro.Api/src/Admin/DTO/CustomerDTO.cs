using System.Collections.Generic;

namespace Zaldaro.Api.Admin.DTO
{
    /// <summary>
    /// The customer on an order, a reservation or a loyalty lookup; Points is the loyalty balance.
    /// </summary>
    public class CustomerDTO
    {
        public int ID { get; set; }
        public string CustomerCode { get; set; }
        public string FullName { get; set; }
        public string Email { get; set; }
        public string Mobile { get; set; }
        public decimal Points { get; set; }
        public List<CustomerNoteDTO> Notes { get; set; }
    }
}
