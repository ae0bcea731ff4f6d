/*
 * Response that adds whether a restaurant is open to the base error fields, with a constructor for
 * error replies.
 */
namespace Zaldaro.Api.Admin.DTO
{
    public class ChangeRestaurantStatusResponse : BaseResponse
    {
        public ChangeRestaurantStatusResponse()
        { }

        public ChangeRestaurantStatusResponse(ushort errorCode, string message = null)
            : base(errorCode, message)
        { }

        public bool IsOpen { get; set; }
    }
}
