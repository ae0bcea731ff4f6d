/*
 * Maps the sizes offered for a product. SizeID is a nullable short to match the short ProductSize
 * key. The virtual properties let the mapping layer fill in related rows.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("ProductOption")]
    public class ProductOption
    {
        public int ProductOptionID { get; set; }

        public int ProductID { get; set; }

        public short? SizeID { get; set; }

        public int? Position { get; set; }

        public bool? IsDeleted { get; set; }

        public virtual ProductOption ProductOption1 { get; set; }

        public virtual ProductOption ProductOption2 { get; set; }

        public virtual ProductSize ProductSize { get; set; }
    }
}
