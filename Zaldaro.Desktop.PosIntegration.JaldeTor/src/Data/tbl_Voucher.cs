/*
 * Maps a voucher row keyed by VoucherID, which needs [Key] because the class name does not fit
 * EF's key-naming convention. VoucherPercentage, VoucherValue and VoucherMaxValue get no precision
 * in the context, so they use EF6's default decimal(18,2). IsPercentage and the activation and
 * valid-up-to dates are nullable, so code that reads them must handle null.
 */
namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class tbl_Voucher
    {
        [Key]
        public int VoucherID { get; set; }
    
        [StringLength(50)]
        public string VoucherCode { get; set; }
    
        [StringLength(500)]
        public string VoucherDetails { get; set; }
    
        public Nullable<decimal> VoucherPercentage { get; set; }
    
        public Nullable<decimal> VoucherValue { get; set; }
    
        public Nullable<decimal> VoucherMaxValue { get; set; }
    
        public Nullable<System.DateTime> VoucherActivationDate { get; set; }
    
        public Nullable<System.DateTime> VoucherValidUptoDate { get; set; }
    
        public Nullable<System.DateTime> CreatedDate { get; set; }
    
        public Nullable<bool> IsPercentage { get; set; }
    
        [StringLength(50)]
        public string VoucherType { get; set; }

        public Nullable<bool> IsActive { get; set; }
    }
}
