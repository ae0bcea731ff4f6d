/*
 * Price row in which PriceFor and SourceID together name what MainPrice applies to.
 */
using Zaldaro.Desktop.PosIntegration.JaldeTor.Enums;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.DTO
{
    public class JaldeTorPricesDTO
    {
        public JaldeTorPriceFor PriceFor { get; set; }
        /// <summary>
        /// A bare int with no type of its own, so it can only be read together with PriceFor.
        /// </summary>
        public int SourceID { get; set; }
        public decimal MainPrice { get; set; }
    }
}
