using System.Collections.Generic;
using System.Linq;
using Xunit;
using Zaldaro.Api.Admin.DTO;
using static Zaldaro.Tests.AdminApiFixture;

namespace Zaldaro.Tests
{
    /// <summary>
    /// AdminClient through the program's RestClient against the admin API stand-in, for the calls
    /// and error answers that no test of the program's windows, printing or API server reaches.
    /// </summary>
    public class AdminClientTests : IClassFixture<AdminApiFixture>
    {
        readonly AdminApiFixture _api;
        public AdminClientTests(AdminApiFixture api) { _api = api; }

        [Fact]
        public void Login_RefusedPasswordAndUnknownSession_GiveErrorCodes()
        {
            // A wrong password still completes the request, because Call asserts Completed. The
            // refusal comes back as ErrorCode in the body, and the body holds no session token.
            var wrong = Call<LoginResponse>(cb => _api.Client.Login(_api.Server.Data.User.Email, "wrong", ApiClient.Windows, 1, cb));
            Assert.Equal((int)ErrorCode.InvalidCredentials, wrong.ErrorCode);
            Assert.Null(wrong.SessionToken);
            // An unknown session is also refused through ErrorCode in a completed answer, not
            // through a failed request.
            Assert.Equal((int)ErrorCode.InvalidSession, Call<OrderListResponse>(cb => _api.Client.GetPendingOrders("not-a-session", cb)).ErrorCode);
        }

        [Fact]
        public void Catalogue_MenuExportListsPaymentMethodsProductStatusAndTables()
        {
            Assert.Contains(Call<BaseResponse<MenuDTO>>(cb => _api.Client.MenuExport(_api.Token, cb)).Data.Products, p => p.Name == "Cheeseburger" && p.Price == 8.5m);
            Assert.Contains(Call<BaseResponse<List<PaymentMethodDTO>>>(cb => _api.Client.GetPaymentMethods(_api.Token, cb)).Data, m => m.ID == 204 && m.Name == "Stripe");
            var burgers = Call<BaseResponse<List<CategoryDTO>>>(cb => _api.Client.GetCategoryList(_api.Token, cb)).Data.Single(c => c.Name == "Burgers");
            var product = Call<BaseResponse<List<ProductListDTO>>>(cb => _api.Client.GetProductList(_api.Token, burgers.ID, cb)).Data.Single();
            Assert.Equal("Cheeseburger", product.Name);
            Assert.False(Call<UpdateProductStatusResponse>(cb => _api.Client.UpdateProductStatus(_api.Token, product.ID, false, cb)).IsVisible);
            Assert.EndsWith($"ID={product.ID}&isVisible=False", _api.Server.Received.Last());

            var tables = new List<RestaurantTableDTO> { new RestaurantTableDTO { ExternalID = "1", Code = "T1", Name = "T1", SortOrder = 1 } };
            Assert.Equal(0, Call<BaseResponse>(cb => _api.Client.TableImport(_api.Token, tables, cb)).ErrorCode);
            Assert.Equal("T1", _api.Server.Data.Tables.Single().Name);
        }

        [Fact]
        public void ReservationPrintOutput()
        {
            Assert.Contains("Window table please", Call<BaseResponse<string>>(cb => _api.Client.GetReservationPrint(_api.Token, 501, cb)).Data);
            // The reservation id travels as a query-string parameter, and the print output holds
            // that reservation's note text.
            Assert.EndsWith("reservationID=501", _api.Server.Received.Last());
        }
    }
}
