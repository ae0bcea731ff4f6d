namespace Zaldaro.Desktop.PosIntegration.JaldeTor.DTO
{
    /// <summary>
    /// Header row of a meal deal. Its lines are the JaldeTorMealDealDetailDTO entries that carry the
    /// same MealID.
    /// </summary>
    public class JaldeTorMealDealMasterDTO
    {
        public int MealID { get; set; }
        public string MealDealName { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// The deal's own total price, stored apart from the item prices.
        /// </summary>
        public decimal Amount { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// Display order among meal deals.
        /// </summary>
        public int Position { get; set; }
    }
}
