/*
 * Maps a table area and the TableSetUp rows in it. The constructor starts the collection empty so
 * tables can be added to a new area before saving, and the virtual collection lets EF lazy-load
 * it.
 */
namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("TableArea")]
    public class TableArea
    {
        public TableArea()
        {
            this.TableSetUp = new HashSet<TableSetUp>();
        }
    
        public int TableAreaID { get; set; }
    
        [StringLength(50)]
        public string TableAreaName { get; set; }
    
        public Nullable<bool> IsDeleted { get; set; }
    
        public virtual ICollection<TableSetUp> TableSetUp { get; set; }
    }
}
