/*
 * Maps stored messages keyed by MessageId. The title is capped at 100 characters, while Message
 * has no length limit set.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("MessageTbl")]
    public class MessageTbl
    {
        [Key]
        public int MessageId { get; set; }

        [StringLength(100)]
        public string MessageTitle { get; set; }

        public string Message { get; set; }

        public bool? IsDeleted { get; set; }
    }
}
