/*
 * Maps the EstimatedDeliveryTime table to an Id key and a nullable count of minutes.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("EstimatedDeliveryTime")]
    public class EstimatedDeliveryTime
    {
        public int Id { get; set; }

        public int? DeliveryMinutes { get; set; }
    }
}
