/*
 * Maps the DistinctPostCode table to an Id key, a street of up to 200 characters and a post code
 * of up to 20.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("DistinctPostCode")]
    public class DistinctPostCode
    {
        public int Id { get; set; }

        [StringLength(200)]
        public string Street { get; set; }

        [StringLength(20)]
        public string PostCode { get; set; }
    }
}
