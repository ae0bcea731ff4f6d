/*
 * Category row for the menu payload, with position and menu flag held as plain non-nullable
 * values.
 */
namespace Zaldaro.Desktop.PosIntegration.JaldeTor.DTO
{
    public class JaldeTorCategoryDTO
    {
        public int CategoryID { get; set; }
        public string CategoryName { get; set; }
        /// <summary>
        /// Non-nullable, unlike Category.CategoryPosition, so a null column has no distinct value
        /// here.
        /// </summary>
        public int CategoryPosition { get; set; }
        public bool ShowInCategoryMenu { get; set; }
    }
}
