/*
 * Holds the login reply: a session token, company, restaurant, license and settings, beside the
 * inherited error code and message.
 */
namespace Zaldaro.Api.Admin.DTO
{
    public class LoginResponse : BaseResponse
    {
        public string SessionToken { get; set; }
        public CompanyDTO Company { get; set; }
        public RestaurantDTO Restaurant { get; set; }
        public LicenseStatusDTO License { get; set; }
        public AdminApiSettingsDTO Settings { get; set; }
        public LoginResponse():base()
        { }
        /// <summary>
        /// The ushort errorCode widens to the int field of the base class.
        /// </summary>
        public LoginResponse(ushort errorCode, string message=null):base(errorCode,message)
        { }
    }

    /// <summary>
    /// Holds per-login flags that the server returns in LoginResponse.Settings.
    /// </summary>
    public class AdminApiSettingsDTO
    {
        public bool ShowDashboardShortcut { get; set; }
        public bool IsUserPinRequiredForLoyalty { get; set; }
    }
}
