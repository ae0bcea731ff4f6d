/*
 * Wraps the admin endpoints of a remote REST service. Each method builds a RestRequest from a
 * resource path and an HTTP verb, adds its arguments as named parameters, and passes it to the
 * injected IRestClient's ExecuteAsync together with the caller's callback. Methods return at once,
 * and the typed RestResponse arrives only through that callback. Login is the only method without
 * a sessionToken argument, and its LoginResponse carries a SessionToken field. The only state
 * shared between calls is the injected client, whose base URL the constructor sets.
 */
using System;
using System.Configuration;
using Zaldaro.Api;
using Zaldaro.Api.Admin.DTO;
using System.Collections.Generic;
using Zaldaro.Api.Admin.DTO.Loyalty;
using Zaldaro.Api.Admin.DTO.Customer;

namespace Zaldaro.Api.Admin
{
    /// <summary>
    /// AdminClient Class
    /// </summary>
    public class AdminClient
    {
        /// <summary>
        /// Static, so the app setting is read once, when the class is first used; later config
        /// changes are not seen. When the "AdminApiBaseUrl" key is absent, the ?? fallback supplies
        /// the built-in address.
        /// </summary>
        private static string REST_API_BASE_URL = ConfigurationManager.AppSettings["AdminApiBaseUrl"] ?? @"https://api.ordering-service.example/admin_v1/";

        /// <summary>
        /// Every request method sends through this one client, so all calls share its base URL and
        /// whatever other state it holds.
        /// </summary>
        IRestClient _restClient;

        public AdminClient(IRestClient restClient)
        {
            _restClient = restClient;
            // This changes the BaseUrl of the passed-in instance itself, so any other code holding
            // the same client also sees the admin base URL. A null restClient throws here.
            _restClient.BaseUrl= REST_API_BASE_URL;            
        }

        /// <summary>
        /// Login Method
        /// </summary>
        public void Login(string email,string password,ApiClient apiClient,int apiClientVersion,Action<RestResponse< LoginResponse>> callback)
        {
            // Sends the credentials and client identification to Account/Login; the LoginResponse
            // handed to the callback carries the session token that other methods take.
            var request = new RestRequest("Account/Login", HttpMethod.POST);
            request.AddParameter("email", email);
            request.AddParameter("password", password);
            // The enum is cast to byte, so the server receives its numeric code rather than its
            // name.
            request.AddParameter("apiClient", (byte)apiClient);
            request.AddParameter("apiClientVersion", apiClientVersion);
            _restClient.ExecuteAsync(request,callback);
        }

        /// <summary>
        /// The callback receives a BaseResponse whose Data is a PendingNotificationDTO holding
        /// order and reservation counts.
        /// </summary>
        public void GetPendingNotifications(string sessionToken,Action<RestResponse<BaseResponse<PendingNotificationDTO>>> callback)
        {
            var request = new RestRequest("Notification/Pending", HttpMethod.GET);
            request.AddParameter("sessionToken",sessionToken);
            _restClient.ExecuteAsync(request,callback);
        }

        public void GetPendingOrders(string sessionToken,Action<RestResponse<OrderListResponse>> callback)
        {
            var request = new RestRequest("Order/Pending", HttpMethod.GET);
            request.AddParameter("sessionToken",sessionToken);
            _restClient.ExecuteAsync(request,callback);
        }

        /// <summary>
        /// count is passed through unchanged. The optional orderState narrows the processed list to
        /// one state.
        /// </summary>
        public void GetProcessedOrders(string sessionToken,int count,OrderState? orderState,Action<RestResponse<OrderListResponse>> callback)
        {
            var request = new RestRequest("Order/Processed", HttpMethod.GET);
            request.AddParameter("sessionToken",sessionToken);
            request.AddParameter("count",count);

            // With a null orderState the parameter is left out entirely, rather than sent empty.
            if (orderState.HasValue)
            {
                // Sent as the byte code of the enum, the same way as in UpdateOrderState.
                request.AddParameter("orderState", (byte)orderState.Value);
            }

            _restClient.ExecuteAsync(request,callback);
        }

        public void AcceptOrder(string sessionToken,int orderID,int? eta,Action<RestResponse<BaseResponse>> callback)
        {
            var request = new RestRequest("Order/Accept", HttpMethod.POST);
            request.AddParameter("sessionToken", sessionToken);
            request.AddParameter("orderID", orderID);
            // A null eta leaves the parameter out, so the request then has only sessionToken and
            // orderID.
            if (eta.HasValue)
            {
                request.AddParameter("eta", eta.Value);
            }
            _restClient.ExecuteAsync(request, callback);
        }


        public void RejectOrder(string sessionToken, int orderID,string reason, Action<RestResponse<BaseResponse>> callback)
        {
            var request = new RestRequest("Order/Reject", HttpMethod.POST);
            request.AddParameter("sessionToken", sessionToken);
            request.AddParameter("orderID", orderID);
            // reason is always added, even when it is null or empty.
            request.AddParameter("reason", reason);
            _restClient.ExecuteAsync(request, callback);
        }


        public void UpdateOrderState(string sessionToken,int orderID,OrderState orderState,Action<RestResponse<BaseResponse>> callback)
        {
            var request = new RestRequest("Order/UpdateState", HttpMethod.POST);
            request.AddParameter("sessionToken", sessionToken);
            request.AddParameter("orderID", orderID);
            // This overload lets the caller pick any OrderState and sends it as a byte. The
            // overload further down always sends ReadyForPickup.
            request.AddParameter("orderState", (byte)orderState);
            _restClient.ExecuteAsync(request, callback);
        }

        public void GetPendingReservations(string sessionToken, Action<RestResponse<ReservationListResponse>> callback)
        {
            var request = new RestRequest("Reservation/Pending", HttpMethod.GET);
            request.AddParameter("sessionToken", sessionToken);
            _restClient.ExecuteAsync(request, callback);
        }

        /// <summary>
        /// Mirrors GetProcessedOrders but has no state filter; count is sent as given.
        /// </summary>
        public void GetProcessedReservations(string sessionToken, int count, Action<RestResponse<ReservationListResponse>> callback)
        {
            var request = new RestRequest("Reservation/Processed", HttpMethod.GET);
            request.AddParameter("sessionToken", sessionToken);
            request.AddParameter("count", count);
            _restClient.ExecuteAsync(request, callback);
        }

        public void AcceptReservation(string sessionToken, int reservationID, Action<RestResponse<BaseResponse>> callback)
        {
            // Unlike RejectReservation's counterpart for orders, neither reservation action
            // carries an extra field, only the reservation ID.
            var request = new RestRequest("Reservation/Accept", HttpMethod.POST);
            request.AddParameter("sessionToken", sessionToken);
            request.AddParameter("reservationID", reservationID);
            _restClient.ExecuteAsync(request, callback);
        }

        public void RejectReservation(string sessionToken, int reservationID, Action<RestResponse<BaseResponse>> callback)
        {
            var request = new RestRequest("Reservation/Reject", HttpMethod.POST);
            request.AddParameter("sessionToken", sessionToken);
            request.AddParameter("reservationID", reservationID);
            _restClient.ExecuteAsync(request, callback);
        }

        public void ChangeRestaurantStatus(string sessionToken, bool isOpen, Action<RestResponse<ChangeRestaurantStatusResponse>> callback)
        {
            var request = new RestRequest("Restaurant/ChangeStatus", HttpMethod.POST);
            request.AddParameter("sessionToken", sessionToken);
            // isOpen is sent as a bool, and the reply type reports the outcome of the status
            // change.
            request.AddParameter("isOpen", isOpen);
            _restClient.ExecuteAsync(request, callback);
        }

        public void MenuExport(string sessionToken, Action<RestResponse<BaseResponse<MenuDTO>>> callback)
        {
            // Returns the menu as a MenuDTO, the same shape MenuImport sends in its body, so an
            // exported menu can be sent back unchanged.
            var request = new RestRequest("Menu/Export", HttpMethod.GET);
            request.AddParameter("sessionToken", sessionToken);
            
            _restClient.ExecuteAsync(request, callback);
        }

        public void MenuImport(string sessionToken,int? menuID, MenuDTO menu,MenuImportDeleteType deleteType,List<MenuImportSkipField> skipFields, Action<RestResponse<BaseResponse>> callback)
        {
            // Builds a comma-terminated list of enum names; two skip fields give two names, each
            // followed by a comma, and an empty list gives an empty string. A null list throws in
            // the foreach.
            var fields = string.Empty;
            foreach(var f in skipFields)
            {
                // Enum.GetName returns null for a value that is not defined, so such an entry adds
                // only a comma.
                fields += Enum.GetName(typeof(MenuImportSkipField), f) + ",";
            }

            var request = new RestRequest("Menu/Import", HttpMethod.POST);
            request.AddParameter("sessionToken", sessionToken);
            // Without a menuID no ID parameter is sent at all.
            if (menuID != null)
            {
                request.AddParameter("ID", menuID.Value);
            }
            // deleteType is cast to int here, whereas other enums in this class are cast to byte.
            request.AddParameter("deleteType", ((int)deleteType));
            request.AddParameter("skipFields", fields);
            // The menu object travels as the request body, while the other values stay URL
            // parameters.
            request.AddParameter("menu", menu, RestRequestParameterType.Body);
            _restClient.ExecuteAsync(request, callback);
        }

        public void TableImport(string sessionToken, List<RestaurantTableDTO> tables, Action<RestResponse<BaseResponse>> callback)
        {
            var request = new RestRequest("Table/Import", HttpMethod.POST);
            request.AddParameter("sessionToken", sessionToken);
            // The whole table list is sent as the body; the reply carries only an error code and
            // message.
            request.AddParameter("tables", tables, RestRequestParameterType.Body);
            _restClient.ExecuteAsync(request, callback);
        }

        public void GetPaymentMethods(string sessionToken,Action<RestResponse<BaseResponse<List<PaymentMethodDTO>>>> callback)
        {
            var request = new RestRequest("PaymentMethod/List", HttpMethod.GET);
            request.AddParameter("sessionToken",sessionToken);
            _restClient.ExecuteAsync(request, callback);
        }
        public void GetCategoryList(string sessionToken,Action<RestResponse<BaseResponse<List<CategoryDTO>>>> callback)
        {
            var request = new RestRequest("Category/List", HttpMethod.GET);
            request.AddParameter("sessionToken", sessionToken);
            _restClient.ExecuteAsync(request, callback);
        }

        /// <summary>
        /// Lists the products of one category; categoryID would normally come from a CategoryDTO
        /// returned by GetCategoryList.
        /// </summary>
        public void GetProductList(string sessionToken, int categoryID,Action<RestResponse<BaseResponse<List<ProductListDTO>>>> callback)
        {
            var request = new RestRequest("Product/List", HttpMethod.GET);
            request.AddParameter("sessionToken", sessionToken);
            request.AddParameter("categoryID", categoryID);
            _restClient.ExecuteAsync(request, callback);
        }

        public void UpdateProductStatus(string sessionToken,int ID,bool isVisible,Action<RestResponse<UpdateProductStatusResponse>> callback)
        {
            var request = new RestRequest("Product/UpdateStatus",HttpMethod.POST);
            request.AddParameter("sessionToken",sessionToken);
            request.AddParameter("ID",ID);
            // Changes only visibility of the product with this ID; the reply type is specific to
            // this call.
            request.AddParameter("isVisible",isVisible);
            _restClient.ExecuteAsync(request,callback);
        }

        public void GetCustomer(string sessionToken,string customerCode,Action<RestResponse<BaseResponse<LoyaltyCustomerResponse>>> callback)
        {
            var request = new RestRequest("Loyalty/GetCustomer", HttpMethod.GET);
            request.AddParameter("sessionToken", sessionToken);
            // Looks up a loyalty customer by code; the result is wrapped in a BaseResponse of
            // LoyaltyCustomerResponse.
            request.AddParameter("customerCode",customerCode);
            _restClient.ExecuteAsync(request, callback);
        }

        public void CompleteCheckOut(string sessionToken, string customerCode, decimal? pinCode,string externalID, bool usePoints,decimal? points, LoyaltyCreateOrderDTO order, Action<RestResponse<BaseResponse<LoyaltyCompleteOrderResponse>>> callback)
        {
            var request = new RestRequest("Loyalty/CompleteCheckout", HttpMethod.POST);
            request.AddParameter("sessionToken", sessionToken);
            request.AddParameter("customerCode", customerCode);
            // pinCode and points are added even when null, unlike eta in AcceptOrder, so the
            // parameter exists with a null value.
            request.AddParameter("pinCode", pinCode);
            request.AddParameter("externalID",externalID);
            request.AddParameter("usePoints", usePoints);
            request.AddParameter("points", points);
            // The order body is optional; when order is null the request carries only URL
            // parameters.
            if (order != null)
            {
                request.AddParameter("order", order, RestRequestParameterType.Body);
            }
            _restClient.ExecuteAsync(request, callback);
        }


        public void GetDailyOrderReport(string sessionToken, int count, Action<RestResponse<BaseResponse<List<OrderListByPaymentMethodDTO>>>> callback)
        {
            // Requests the orders-by-payment-method report; each returned entry pairs a payment
            // method and order method with a count and total.
            var request = new RestRequest("Report/OrdersByPaymentMethod", HttpMethod.GET);
            request.AddParameter("sessionToken", sessionToken);
            
            _restClient.ExecuteAsync(request, callback);
        }

        public void GetOrderPrint(string sessionToken, int orderID, Action<RestResponse<BaseResponse<string>>> callback)
        {
            // Shares the Printing/Output resource with PrintOutput, but does not send isHtml.
            var request = new RestRequest("Printing/Output", HttpMethod.GET);
            request.AddParameter("sessionToken", sessionToken);
            request.AddParameter("orderID", orderID);
            _restClient.ExecuteAsync(request, callback);
        }

        public void GetReservationPrint(string sessionToken, int reservationID, Action<RestResponse<BaseResponse<string>>> callback)
        {
            // Returns the printable output for a reservation as a string in Data.
            var request = new RestRequest("Printing/ReservationOutput", HttpMethod.GET);
            request.AddParameter("sessionToken", sessionToken);
            request.AddParameter("reservationID", reservationID);
            _restClient.ExecuteAsync(request, callback);
        }

        public void GetListStatusCount(string sessionToken,Action<RestResponse<BaseResponse<OrderListStatusCountDTO>>> callback)
        {
            // Data holds the Active and Processing counts from OrderListStatusCountDTO.
            var request = new RestRequest("Order/ListStatusCount", HttpMethod.GET);
            request.AddParameter("sessionToken",sessionToken);
            _restClient.ExecuteAsync(request, callback);
        }

        public void GetOrderList(string sessionToken, OrderListStatus listStatus, int pageSize, Action<RestResponse<BaseResponse<List<OrderListDTO>>>> callback)
        {
            var request = new RestRequest("Order/List", HttpMethod.GET);
            request.AddParameter("sessionToken", sessionToken);
            request.AddParameter("pageSize", pageSize);
            // pageIndex is fixed at 1, so each call requests the first page of pageSize entries.
            request.AddParameter("pageIndex", 1);
            request.AddParameter("status", (byte)listStatus);
            _restClient.ExecuteAsync(request, callback);
        }


        public void GetOrderDetail(string sessionToken,int id, Action<RestResponse<BaseResponse<OrderDTO>>> callback)
        {
            var request = new RestRequest("Order/Detail", HttpMethod.GET);
            request.AddParameter("sessionToken", sessionToken);
            // The ID parameter is named "ID" here, while the order actions name it "orderID".
            request.AddParameter("ID", id);
            _restClient.ExecuteAsync(request, callback);
        }

        public void UpdateOrderState(string sessionToken,int orderId,Action<RestResponse<BaseResponse>> callback)
        {
            var request = new RestRequest("Order/UpdateState", HttpMethod.POST);
            request.AddParameter("sessionToken", sessionToken);
            request.AddParameter("orderID", orderId);
            // This overload always requests ReadyForPickup and passes the OrderState value itself
            // rather than a byte.
            request.AddParameter("orderState", OrderState.ReadyForPickup);
            _restClient.ExecuteAsync(request, callback);
        }

        public void PrintOutput(string sessionToken,int orderId,bool isHtml,Action<RestResponse<BaseResponse<string>>> callback)
        {
            var request = new RestRequest("Printing/Output", HttpMethod.GET);
            request.AddParameter("sessionToken", sessionToken);
            request.AddParameter("orderID", orderId);
            // isHtml chooses the output format for the same Printing/Output resource that
            // GetOrderPrint uses.
            request.AddParameter("isHtml", isHtml);
            _restClient.ExecuteAsync(request, callback);
        }
    }
}
