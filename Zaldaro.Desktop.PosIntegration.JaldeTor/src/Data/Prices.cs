/*
 * Maps price rows keyed by PriceFor plus SourceID, so one SourceID can hold separate rows for
 * different PriceFor values. Each row stores a normal and a happy-hours price for three order
 * kinds, and all six are nullable.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    public class Prices
    {
        [Key]
        [Column(Order = 0)]
        public byte PriceFor { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int SourceID { get; set; }

        public decimal? MainPrice { get; set; }

        public decimal? CollectionPrice { get; set; }

        public decimal? EatInPrice { get; set; }

        public decimal? MainPriceHappyHrs { get; set; }

        public decimal? CollectionPriceHappyHrs { get; set; }

        public decimal? EatInPriceHappyHrs { get; set; }
    }
}
