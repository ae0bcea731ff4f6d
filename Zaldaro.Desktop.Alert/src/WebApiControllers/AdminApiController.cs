using System;
using System.Threading.Tasks;
using Unosquare.Labs.EmbedIO;
using Unosquare.Labs.EmbedIO.Modules;
using Zaldaro.Api;
using Zaldaro.Api.Admin;
using Zaldaro.Api.Admin.DTO;

namespace Zaldaro.Desktop.Alert.WebApiControllers
{
    /// <summary>
    /// A local API controller that forwards to the ordering service with the session's token and
    /// answers with the service's reply as JSON.
    /// </summary>
    public abstract class AdminApiController : WebApiController
    {
        protected readonly AdminClient _adminClient = new AdminClient(new RestClient());

        protected AdminApiController(IHttpContext context) : base(context)
        {
        }

        /// <summary>
        /// The reply of the call: 200 with the service's answer, 400 with its error code and
        /// message when it refused, 502 when it did not answer.
        /// </summary>
        protected async Task<bool> Forward<T>(Action<Action<RestResponse<T>>> call) where T : BaseResponse
        {
            var answered = new TaskCompletionSource<RestResponse<T>>();
            call(response => answered.TrySetResult(response));
            RestResponse<T> result = await answered.Task.ConfigureAwait(false);
            if (result.ResponseStatus != RestResponseStatus.Completed || result.Data == null)
            {
                Response.StatusCode = 502;
                return await this.JsonResponse(new BaseResponse((int)ErrorCode.Generic, "The ordering service did not answer.")).ConfigureAwait(false);
            }
            Response.StatusCode = result.Data.ErrorCode == 0 ? 200 : 400;
            return await this.JsonResponse(result.Data).ConfigureAwait(false);
        }
    }
}
