/*
 * Settings needed to reach the source database and pick a menu.
 */
namespace Zaldaro.Desktop.PosIntegration.JaldeTor.DTO
{
    public class JaldeTorSettingsDTO
    {
        public string DatabaseConnectionString { get; set; }
        /// <summary>
        /// Nullable, so null means no id was set.
        /// </summary>
        public int? MelsaTroMenuID { get; set; }
    }
}
