/*
 * Contract for a point-of-sale link: test the connection, fetch the menu, payment methods and
 * tables, and submit orders, each call reporting its outcome through a ResultDTO.
 */
using Zaldaro.Api.Admin.DTO;
using Zaldaro.Desktop.PosIntegration.DTO;
using System.Collections.Generic;

namespace Zaldaro.Desktop.PosIntegration
{
    public interface IPosIntegration
    {
        ResultDTO TestConnection();

        ResultDTO<MenuDTO> GetMenu();

        ResultDTO<List<PosPaymentMethodDTO>> GetPaymentMethods();

        ResultDTO CreateOrder(OrderDTO order);

        ResultDTO<List<RestaurantTableDTO>> GetTables();
    }
}
