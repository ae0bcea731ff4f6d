using System.Collections.Generic;
using System.Linq;
using Xunit;
using Zaldaro.Api.Admin.DTO;
using Zaldaro.Api.Admin.DTO.Customer;
using Zaldaro.Api.Admin.DTO.Loyalty;
using static Zaldaro.Tests.AdminApiFixture;

namespace Zaldaro.Tests
{
    /// <summary>
    /// AdminClient through the program's RestClient against the admin API stand-in.
    /// </summary>
    public class AdminClientTests : IClassFixture<AdminApiFixture>
    {
        readonly AdminApiFixture _api;
        public AdminClientTests(AdminApiFixture api) { _api = api; }

        [Fact]
        public void Login_GivesSessionOrErrorCodes()
        {
            Assert.Equal(0, _api.Login.ErrorCode);
            Assert.False(string.IsNullOrEmpty(_api.Login.SessionToken));
            Assert.Equal("Harbour Grill", _api.Login.Restaurant.Name);
            Assert.Equal("GBP", _api.Login.Company.Currency.Code);
            Assert.Equal(LicenseStatus.Active, _api.Login.License.Status);
            Assert.True(_api.Login.Settings.ShowDashboardShortcut);

            var wrong = Call<LoginResponse>(cb => _api.Client.Login(_api.Server.Data.User.Email, "wrong", ApiClient.Windows, 1, cb));
            Assert.Equal((int)ErrorCode.InvalidCredentials, wrong.ErrorCode);
            Assert.Null(wrong.SessionToken);

            var unknown = Call<OrderListResponse>(cb => _api.Client.GetPendingOrders("not-a-session", cb));
            Assert.Equal((int)ErrorCode.InvalidSession, unknown.ErrorCode);
        }

        [Fact]
        public void Orders_AcceptRejectAndStateShowInLaterLists()
        {
            var pending = Call<OrderListResponse>(cb => _api.Client.GetPendingOrders(_api.Token, cb)).Orders;
            var counts = Call<BaseResponse<PendingNotificationDTO>>(cb => _api.Client.GetPendingNotifications(_api.Token, cb)).Data;
            Assert.Equal(pending.Count, counts.OrderCount);
            Assert.Equal("12 Quay Street", pending.Single(o => o.ID == 1001).CustomerAddress.Street1);

            Assert.Equal(0, Call<BaseResponse>(cb => _api.Client.AcceptOrder(_api.Token, 1001, 30, cb)).ErrorCode);
            Assert.Equal(0, Call<BaseResponse>(cb => _api.Client.RejectOrder(_api.Token, 1002, "Too busy", cb)).ErrorCode);
            Assert.NotEqual(0, Call<BaseResponse>(cb => _api.Client.AcceptOrder(_api.Token, 1002, 30, cb)).ErrorCode);
            Assert.Equal(0, Call<BaseResponse>(cb => _api.Client.UpdateOrderState(_api.Token, 1001, OrderState.Preparing, cb)).ErrorCode);

            var processed = Call<OrderListResponse>(cb => _api.Client.GetProcessedOrders(_api.Token, 10, null, cb)).Orders;
            Assert.Equal(30, processed.Single(o => o.ID == 1001).Eta);
            Assert.Equal(OrderStatus.Rejected, processed.Single(o => o.ID == 1002).Status);
            Assert.Equal("Too busy", _api.Server.Data.RejectReasons[1002]);
            Assert.Equal(new[] { 1001 }, Call<OrderListResponse>(cb => _api.Client.GetProcessedOrders(_api.Token, 10, OrderState.Preparing, cb)).Orders.Select(o => o.ID));
            Assert.DoesNotContain(Call<OrderListResponse>(cb => _api.Client.GetPendingOrders(_api.Token, cb)).Orders, o => o.ID == 1001);

            // The calls the local API server forwards: list, counts, detail, the ready-for-pickup state.
            var active = Call<BaseResponse<List<OrderListDTO>>>(cb => _api.Client.GetOrderList(_api.Token, OrderListStatus.Active, 20, cb)).Data;
            var statusCount = Call<BaseResponse<OrderListStatusCountDTO>>(cb => _api.Client.GetListStatusCount(_api.Token, cb)).Data;
            Assert.Equal(active.Count, statusCount.Active);
            Assert.Equal(0, Call<BaseResponse>(cb => _api.Client.UpdateOrderState(_api.Token, 1001, cb)).ErrorCode);
            Assert.Equal((byte)OrderState.ReadyForPickup, Call<BaseResponse<List<OrderListDTO>>>(cb => _api.Client.GetOrderList(_api.Token, OrderListStatus.Processing, 20, cb)).Data.Single(o => o.ID == 1001).OrderState);
            Assert.Equal("Ada Lovelace", Call<BaseResponse<OrderDTO>>(cb => _api.Client.GetOrderDetail(_api.Token, 1001, cb)).Data.Customer.FullName);

            Assert.True(Call<ChangeRestaurantStatusResponse>(cb => _api.Client.ChangeRestaurantStatus(_api.Token, false, cb)).IsOpen == false);
            Assert.False(_api.Server.Data.Restaurant.IsOpen);
        }

        [Fact]
        public void Reservations_AcceptAndRejectMoveToProcessed()
        {
            var pending = Call<ReservationListResponse>(cb => _api.Client.GetPendingReservations(_api.Token, cb)).Reservations;
            Assert.Equal(new[] { 501, 502 }, pending.Select(r => r.ID));
            Assert.Equal(0, Call<BaseResponse>(cb => _api.Client.AcceptReservation(_api.Token, 501, cb)).ErrorCode);
            Assert.Equal(0, Call<BaseResponse>(cb => _api.Client.RejectReservation(_api.Token, 502, cb)).ErrorCode);
            var processed = Call<ReservationListResponse>(cb => _api.Client.GetProcessedReservations(_api.Token, 2, cb)).Reservations;
            Assert.Equal(new[] { 502, 501 }, processed.Select(r => r.ID));
            Assert.Equal((byte)ReservationStatus.Rejected, processed[0].Status);
            Assert.Empty(Call<ReservationListResponse>(cb => _api.Client.GetPendingReservations(_api.Token, cb)).Reservations);
        }

        [Fact]
        public void MenuImport_IsExportedAndListed_KeepingSkippedFields()
        {
            var menu = Call<BaseResponse<MenuDTO>>(cb => _api.Client.MenuExport(_api.Token, cb)).Data;
            menu.Products[0].Name = "Renamed";
            menu.Products[0].Price = 99;
            menu.Products[0].ShortDescription = "New text";
            menu.Categories.Add(new MenuCategoryDTO { ExternalID = "C9", Name = "Drinks", IsVisible = true, Options = new List<MenuOptionRelationDTO>() });
            menu.Products.Add(new MenuProductDTO { ExternalID = "P90", CategoryExternalID = "C9", Name = "Lemonade", Price = 2, IsVisible = true });
            Assert.Equal(0, Call<BaseResponse>(cb => _api.Client.MenuImport(_api.Token, 7, menu, MenuImportDeleteType.DeleteAll,
                new List<MenuImportSkipField> { MenuImportSkipField.Name, MenuImportSkipField.Price }, cb)).ErrorCode);
            Assert.Contains("skipFields=Name,Price,", System.Uri.UnescapeDataString(_api.Server.Received.Last()));

            var exported = Call<BaseResponse<MenuDTO>>(cb => _api.Client.MenuExport(_api.Token, cb)).Data;
            Assert.Equal("Cheeseburger", exported.Products[0].Name);
            Assert.Equal(8.5m, exported.Products[0].Price);
            Assert.Equal("New text", exported.Products[0].ShortDescription);
            var drinks = Call<BaseResponse<List<CategoryDTO>>>(cb => _api.Client.GetCategoryList(_api.Token, cb)).Data.Single(c => c.Name == "Drinks");
            Assert.Equal("Lemonade", Call<BaseResponse<List<ProductListDTO>>>(cb => _api.Client.GetProductList(_api.Token, drinks.ID, cb)).Data.Single().Name);

            var tables = new List<RestaurantTableDTO> { new RestaurantTableDTO { ExternalID = "1", Code = "T1", Name = "T1", SortOrder = 1 } };
            Assert.Equal(0, Call<BaseResponse>(cb => _api.Client.TableImport(_api.Token, tables, cb)).ErrorCode);
            Assert.Equal("T1", _api.Server.Data.Tables.Single().Name);
        }

        [Fact]
        public void Catalogue_PaymentMethodsAndProductStatus()
        {
            var methods = Call<BaseResponse<List<PaymentMethodDTO>>>(cb => _api.Client.GetPaymentMethods(_api.Token, cb)).Data;
            Assert.Contains(methods, m => m.ID == 204 && m.Name == "Stripe");
            var categories = Call<BaseResponse<List<CategoryDTO>>>(cb => _api.Client.GetCategoryList(_api.Token, cb)).Data;
            var products = Call<BaseResponse<List<ProductListDTO>>>(cb => _api.Client.GetProductList(_api.Token, categories.First(c => c.Name == "Burgers").ID, cb)).Data;
            Assert.Equal("Cheeseburger", products.Single().Name);
            var hidden = Call<UpdateProductStatusResponse>(cb => _api.Client.UpdateProductStatus(_api.Token, products[0].ID, false, cb));
            Assert.False(hidden.IsVisible);
            Assert.False(Call<BaseResponse<List<ProductListDTO>>>(cb => _api.Client.GetProductList(_api.Token, categories.First().ID, cb)).Data.Single().IsVisible);
        }

        [Fact]
        public void Report_SumsAcceptedOrders_AndPrintOutputsRender()
        {
            var report = Call<BaseResponse<List<OrderListByPaymentMethodDTO>>>(cb => _api.Client.GetDailyOrderReport(_api.Token, 0, cb)).Data;
            var accepted = _api.Server.Data.Orders.Where(o => o.Status == OrderStatus.Accepted).ToList();
            Assert.Equal(accepted.Sum(o => o.Total), report.Sum(r => r.Total));
            Assert.Equal(accepted.Count, report.Sum(r => r.Count));

            string html = Call<BaseResponse<string>>(cb => _api.Client.GetOrderPrint(_api.Token, 1001, cb)).Data;
            Assert.Contains("Order #1001", html);
            Assert.Contains("<html>", html);
            string text = System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String(Call<BaseResponse<string>>(cb => _api.Client.PrintOutput(_api.Token, 1001, false, cb)).Data));
            Assert.Contains("2 x Cheeseburger", text);
            Assert.DoesNotContain("<p>", text);
            Assert.Contains("Window table please", Call<BaseResponse<string>>(cb => _api.Client.GetReservationPrint(_api.Token, 501, cb)).Data);
            Assert.NotEqual(0, Call<BaseResponse<string>>(cb => _api.Client.GetOrderPrint(_api.Token, 4242, cb)).ErrorCode);
        }

        [Fact]
        public void Loyalty_CustomerAndCheckoutSpendPoints()
        {
            var customer = Call<BaseResponse<LoyaltyCustomerResponse>>(cb => _api.Client.GetCustomer(_api.Token, "LOY1001", cb)).Data.Customer;
            Assert.Equal(50, customer.Points);
            var done = Call<BaseResponse<LoyaltyCompleteOrderResponse>>(cb => _api.Client.CompleteCheckOut(_api.Token, "LOY1001", null, "T-1", true, 5,
                new LoyaltyCreateOrderDTO { ExternalID = "T-1", Total = 20 }, cb)).Data;
            Assert.Equal(5, done.UsedPoints);
            Assert.Equal(2, done.EarnedPoints);
            Assert.Equal(47, _api.Server.Data.LoyaltyCustomers.Single().Points);
            Assert.NotEqual(0, Call<BaseResponse<LoyaltyCustomerResponse>>(cb => _api.Client.GetCustomer(_api.Token, "NOPE", cb)).ErrorCode);
        }
    }
}
