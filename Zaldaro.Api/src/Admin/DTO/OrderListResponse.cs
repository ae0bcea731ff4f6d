/*
 * Response carrying a list of orders along with the base error fields.
 */
using System.Collections.Generic;

namespace Zaldaro.Api.Admin.DTO
{
    public class OrderListResponse : BaseResponse
    {
        public OrderListResponse()
        { }

        public OrderListResponse(ushort errorCode, string message = null)
            : base(errorCode, message)
        { }

        private List<OrderDTO> _orders;
        /// <summary>
        /// The getter replaces a null list, even one that was assigned, with a new empty list.
        /// </summary>
        public List<OrderDTO> Orders
        {
            get
            {
                if (_orders == null) { _orders = new List<OrderDTO>(); }
                return _orders;
            }
            set { _orders = value; }
        }
    }
}
