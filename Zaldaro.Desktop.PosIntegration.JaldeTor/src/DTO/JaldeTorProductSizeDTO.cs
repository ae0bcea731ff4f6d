/*
 * Size row; options and customization prices refer to it by SizeID.
 */
namespace Zaldaro.Desktop.PosIntegration.JaldeTor.DTO
{
    public class JaldeTorProductSizeDTO
    {
        public int SizeID { get; set; }
        public string SizeDescription { get; set; }
        public bool IsDeleted { get; set; }
    }
}
