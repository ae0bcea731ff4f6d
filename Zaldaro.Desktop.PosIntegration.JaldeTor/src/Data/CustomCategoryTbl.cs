using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    /// <summary>
    /// Source table for JaldeTorCustomCategoryTblDTO.
    /// </summary>
    [Table("CustomCategoryTbl")]
    public class CustomCategoryTbl
    {

        [Key]
        public int CatID { get; set; }

        /// <summary>
        /// A short in the table, mapped to JaldeTorCategoryType in the DTO.
        /// </summary>
        public short CatType { get; set; }

        /// <summary>
        /// Required, so EF rejects a null or empty name on save.
        /// </summary>
        [Required]
        [StringLength(100)]
        public string CatName { get; set; }

        public bool IsDeleted { get; set; }
    }
}
