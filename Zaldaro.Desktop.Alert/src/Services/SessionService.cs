using Zaldaro.Api.Admin.DTO;

namespace Zaldaro.Desktop.Alert.Services
{
    /// <summary>
    /// Holds the signed-in session as static state, so every caller shares one session and values
    /// stay until they are reassigned.
    /// </summary>
    public class SessionService
    {
        #region Static Properties

        /// <summary>
        ///     User's Session Token.
        /// </summary>
        public static string SessionToken { get; set; }

        /// <summary>
        ///     Session's Company.
        /// </summary>
        public static CompanyDTO Company { get; set; }

        /// <summary>
        ///     Session's Restaurant.
        /// </summary>
        public static RestaurantDTO Restaurant { get; set; }

        /// <summary>
        ///     License Status.
        /// </summary>
        public static LicenseStatusDTO License { get; set; }

        /// <summary>
        /// Application settings.
        /// </summary>
        public static AdminApiSettingsDTO Settings { get; set; }

        #endregion
    }
}
