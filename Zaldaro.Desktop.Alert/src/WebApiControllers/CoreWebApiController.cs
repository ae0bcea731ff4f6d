/*
 * Exposes the ordering service's order calls on the local HTTP server. Each handler reads its
 * route and query values, then passes a call on the shared AdminClient, carrying
 * SessionService.SessionToken, to Forward, which turns the service's answer into a status code and
 * a JSON body. Query values are parsed before Forward is reached, so an unparsable value throws in
 * the handler itself.
 */
using System;
using System.Threading.Tasks;
using Unosquare.Labs.EmbedIO;
using Unosquare.Labs.EmbedIO.Constants;
using Unosquare.Labs.EmbedIO.Modules;
using Zaldaro.Api.Admin.DTO;
using Zaldaro.Desktop.Alert.Services;

namespace Zaldaro.Desktop.Alert.WebApiControllers
{
    /// <summary>
    /// The order calls of the ordering service, for programs beside this one.
    /// </summary>
    public class CoreWebApiController : AdminApiController
    {
        public CoreWebApiController(IHttpContext context) : base(context)
        {
        }

        /// <summary>GET /api/orders?status=Active&amp;pageSize=20 (status by name or number).</summary>
        [WebApiHandler(HttpVerbs.Get, "/api/orders")]
        public Task<bool> GetOrderList()
        {
            // With ignoreCase true, Enum.Parse accepts a member name in any case or a numeric
            // string, so "processing" becomes Processing. A missing status defaults to Active, and
            // a missing pageSize defaults to 20.
            var status = (OrderListStatus)Enum.Parse(typeof(OrderListStatus), Request.QueryString["status"] ?? "Active", true);
            int pageSize = int.Parse(Request.QueryString["pageSize"] ?? "20");
            return Forward<BaseResponse<System.Collections.Generic.List<OrderListDTO>>>(cb => _adminClient.GetOrderList(SessionService.SessionToken, status, pageSize, cb));
        }

        [WebApiHandler(HttpVerbs.Get, "/api/orders/status-count")]
        public Task<bool> GetListStatusCount()
        {
            return Forward<BaseResponse<OrderListStatusCountDTO>>(cb => _adminClient.GetListStatusCount(SessionService.SessionToken, cb));
        }

        [WebApiHandler(HttpVerbs.Get, "/api/orders/{id}")]
        public Task<bool> GetOrderDetail(int id)
        {
            return Forward<BaseResponse<OrderDTO>>(cb => _adminClient.GetOrderDetail(SessionService.SessionToken, id, cb));
        }

        [WebApiHandler(HttpVerbs.Post, "/api/orders/{id}/ready-for-pickup")]
        public Task<bool> ReadyForPickup(int id)
        {
            // This uses the UpdateOrderState overload that takes no state, so which state is set
            // is decided inside AdminClient, not here.
            return Forward<BaseResponse>(cb => _adminClient.UpdateOrderState(SessionService.SessionToken, id, cb));
        }

        /// <summary>POST /api/orders/{id}/state/{state} (an OrderState by name or number).</summary>
        [WebApiHandler(HttpVerbs.Post, "/api/orders/{id}/state/{state}")]
        public Task<bool> UpdateOrderState(int id, string state)
        {
            // The state segment is matched the same way as the list status: a name in any case or
            // a number. A name that is not a member throws.
            var orderState = (OrderState)Enum.Parse(typeof(OrderState), state, true);
            return Forward<BaseResponse>(cb => _adminClient.UpdateOrderState(SessionService.SessionToken, id, orderState, cb));
        }

        /// <summary>GET /api/orders/{id}/print-output?isHtml=true</summary>
        [WebApiHandler(HttpVerbs.Get, "/api/orders/{id}/print-output")]
        public Task<bool> PrintOutput(int id)
        {
            // A missing isHtml means HTML output. bool.Parse accepts only "true" or "false", in
            // any case.
            bool isHtml = bool.Parse(Request.QueryString["isHtml"] ?? "true");
            return Forward<BaseResponse<string>>(cb => _adminClient.PrintOutput(SessionService.SessionToken, id, isHtml, cb));
        }
    }
}
