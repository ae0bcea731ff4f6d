/*
 * Describes one ordered line with its price, quantity, totals and chosen options.
 */
using System.Collections.Generic;

namespace Zaldaro.Api.Admin.DTO
{
    public class OrderItemDTO
    {
        public int ID { get; set; }
        /// <summary>
        /// Nullable, as are ProductID and ProductSizeID, so a line need not point at a catalogue
        /// product.
        /// </summary>
        public int? ParentID { get; set; }
        public int? ProductID { get; set; }
        public string ProductExternalID { get; set; }
        public int? ProductSizeID { get; set; }
        public string ProductSizeExternalID { get; set; }
        public string Name { get; set; }
        public string SizeName { get; set; }
        public string Description { get; set; }
        public decimal Price { get; set; }
        public int Quantity { get; set; }
        /// <summary>
        /// SubTotal, Discount and Total are stored as given; nothing here works them out from Price
        /// and Quantity.
        /// </summary>
        public decimal SubTotal { get; set; }
        public decimal Discount { get; set; }
        public decimal Total { get; set; }
        public List<OptionDTO> Options { get; set; }
        public string Note { get; set; }
        public int? ComboGroupID { get; set; }
        public string ComboGroupExternalID { get; set; }
    }
}
