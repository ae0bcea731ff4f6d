/*
 * Holds a stored queue message; Id is the key by EF convention, and ReceiptHandle, MD5OfBody and
 * Body have no length limit.
 */
namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class SQSMessages
    {
        public int Id { get; set; }
    
        [StringLength(100)]
        public string MessageId { get; set; }
    
        public string ReceiptHandle { get; set; }
    
        public string MD5OfBody { get; set; }
    
        public string Body { get; set; }
    }
}
