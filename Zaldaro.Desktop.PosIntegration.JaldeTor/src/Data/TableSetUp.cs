/*
 * Maps one table row. By EF convention, the nullable TableAreaID is the foreign key behind the
 * TableArea navigation, so a table may belong to no area, and deleting an area does not cascade to
 * its tables.
 */
namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("TableSetUp")]
    public class TableSetUp
    {
        public int TableSetUpId { get; set; }
    
        public Nullable<int> TableAreaID { get; set; }
    
        [StringLength(50)]
        public string TableName { get; set; }
    
        public Nullable<int> Position { get; set; }
    
        public Nullable<bool> IsDeleted { get; set; }
    
        public virtual TableArea TableArea { get; set; }
    }
}
