/*
 * Answers with the settings that SessionService holds, without calling the ordering service. It
 * derives straight from WebApiController, so the status-code mapping that Forward applies does not
 * happen here.
 */
using System.Threading.Tasks;
using Unosquare.Labs.EmbedIO;
using Unosquare.Labs.EmbedIO.Constants;
using Unosquare.Labs.EmbedIO.Modules;
using Zaldaro.Desktop.Alert.Services;

namespace Zaldaro.Desktop.Alert.WebApiControllers
{
    /// <summary>
    /// The settings the ordering service gave at login.
    /// </summary>
    public class SettingsWebApiController : WebApiController
    {
        public SettingsWebApiController(IHttpContext context) : base(context)
        {
        }

        [WebApiHandler(HttpVerbs.Get, "/api/settings")]
        public Task<bool> GetSettings()
        {
            return this.JsonResponse(SessionService.Settings);
        }
    }
}
