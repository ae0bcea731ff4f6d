/*
 * Product option row that pairs a product with a size.
 */
namespace Zaldaro.Desktop.PosIntegration.JaldeTor.DTO
{
    public class JaldeTorProductOptionDTO
    {
        public int ProductOptionID { get; set; }
        public int ProductID { get; set; }
        /// <summary>
        /// Declared short, while ProductSizeDTO.SizeID is int, so comparing the two widens this
        /// value.
        /// </summary>
        public short SizeID { get; set; }
        public int Position { get; set; }
        public bool IsDeleted { get; set; }
    }
}
