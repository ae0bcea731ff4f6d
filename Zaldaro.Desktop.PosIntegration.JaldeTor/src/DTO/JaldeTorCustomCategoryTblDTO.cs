/*
 * Custom category row for the menu payload. CatType is the enum form of the short column on
 * CustomCategoryTbl, so the two must share numbering.
 */
using Zaldaro.Desktop.PosIntegration.JaldeTor.Enums;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.DTO
{
    public class JaldeTorCustomCategoryTblDTO
    {
        public int CatID { get; set; }
        public JaldeTorCategoryType CatType { get; set; }
        public string CatName { get; set; }
        public bool IsDeleted { get; set; }
    }
}
