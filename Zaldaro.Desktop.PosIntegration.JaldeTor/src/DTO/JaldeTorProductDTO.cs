/*
 * Product row for the menu payload, placed in a category by CategoryID and ordered there by
 * ProductPosition.
 */
namespace Zaldaro.Desktop.PosIntegration.JaldeTor.DTO
{
    public class JaldeTorProductDTO
    {
        public int ProductID { get; set; }
        public int CategoryID { get; set; }
        public int ProductPosition { get; set; }
        public string ProductName { get; set; }
        public string ProductDesc { get; set; }
        /// <summary>
        /// A flag kept apart from the ProductOptions list, which holds the actual option rows.
        /// </summary>
        public bool HasOptions { get; set; }
        public bool IsDeleted { get; set; }
    }
}
