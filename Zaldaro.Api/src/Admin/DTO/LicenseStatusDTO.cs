/*
 * Holds a license status together with a count of days due.
 */
namespace Zaldaro.Api.Admin.DTO
{
    public class LicenseStatusDTO
    {
        public LicenseStatus Status { get; set; }
        public int DueDays { get; set; }
    }
}
