/*
 * Forwards loyalty customer lookups and checkouts to the ordering service under the current
 * session token. Checkout takes its optional pin and points from the query string and the till's
 * order from the JSON request body.
 */
using System.Threading.Tasks;
using Unosquare.Labs.EmbedIO;
using Unosquare.Labs.EmbedIO.Constants;
using Unosquare.Labs.EmbedIO.Modules;
using Zaldaro.Api.Admin.DTO;
using Zaldaro.Api.Admin.DTO.Customer;
using Zaldaro.Api.Admin.DTO.Loyalty;
using Zaldaro.Desktop.Alert.Services;

namespace Zaldaro.Desktop.Alert.WebApiControllers
{
    /// <summary>
    /// The loyalty calls of the ordering service, for a till beside this program.
    /// </summary>
    public class LoyaltyWebApiController : AdminApiController
    {
        public LoyaltyWebApiController(IHttpContext context) : base(context)
        {
        }

        [WebApiHandler(HttpVerbs.Get, "/api/loyalty/customers/{code}")]
        public Task<bool> GetCustomer(string code)
        {
            return Forward<BaseResponse<LoyaltyCustomerResponse>>(cb => _adminClient.GetCustomer(SessionService.SessionToken, code, cb));
        }

        /// <summary>
        /// POST /api/loyalty/customers/{code}/checkout?pinCode=&amp;externalID=&amp;usePoints=&amp;points=
        /// with the till's order in the body.
        /// </summary>
        [WebApiHandler(HttpVerbs.Post, "/api/loyalty/customers/{code}/checkout")]
        public Task<bool> CompleteCheckOut(string code)
        {
            // An empty or missing value becomes null and is passed on as null. InvariantCulture
            // means "12.5" parses with a dot as the decimal separator, whatever the machine's
            // culture.
            decimal? pinCode = string.IsNullOrEmpty(Request.QueryString["pinCode"]) ? (decimal?)null : decimal.Parse(Request.QueryString["pinCode"], System.Globalization.CultureInfo.InvariantCulture);
            decimal? points = string.IsNullOrEmpty(Request.QueryString["points"]) ? (decimal?)null : decimal.Parse(Request.QueryString["points"], System.Globalization.CultureInfo.InvariantCulture);
            // A missing usePoints defaults to false, so points are used only when the till asks
            // for it.
            bool usePoints = bool.Parse(Request.QueryString["usePoints"] ?? "false");
            LoyaltyCreateOrderDTO order = this.ParseJson<LoyaltyCreateOrderDTO>();
            // externalID goes through as it stands, and is null when the query leaves it out.
            return Forward<BaseResponse<LoyaltyCompleteOrderResponse>>(cb => _adminClient.CompleteCheckOut(SessionService.SessionToken, code, pinCode, Request.QueryString["externalID"], usePoints, points, order, cb));
        }
    }
}
