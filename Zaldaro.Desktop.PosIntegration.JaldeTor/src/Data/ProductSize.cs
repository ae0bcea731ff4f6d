/*
 * Maps sizes by a short key and exposes, through ProductOption, the product options that use each
 * size.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("ProductSize")]
    public class ProductSize
    {
        public ProductSize()
        {
            // Starting with an empty HashSet means a new ProductSize can take options through Add
            // without a null check.
            ProductOption = new HashSet<ProductOption>();
        }

        [Key]
        public short SizeID { get; set; }

        [StringLength(50)]
        public string SizeDescription { get; set; }

        public bool? IsDeleted { get; set; }

        public virtual ICollection<ProductOption> ProductOption { get; set; }
    }
}
