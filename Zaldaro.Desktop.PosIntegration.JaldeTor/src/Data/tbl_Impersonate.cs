/*
 * Row type whose long ID is the key by EF convention. UserID, ImpersonateID and WorkPeriodID are
 * plain nullable ints with no navigation properties, so EF defines no relationship or foreign key
 * for them.
 */
namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class tbl_Impersonate
    {
        public long ID { get; set; }
    
        public Nullable<int> UserID { get; set; }
    
        public Nullable<int> ImpersonateID { get; set; }
    
        public Nullable<int> WorkPeriodID { get; set; }
    
        [StringLength(50)]
        public string WorkPeriodNumber { get; set; }
    
        [StringLength(100)]
        public string AccessFor { get; set; }
    
        public Nullable<System.DateTime> CreatedDateTime { get; set; }
    }
}
