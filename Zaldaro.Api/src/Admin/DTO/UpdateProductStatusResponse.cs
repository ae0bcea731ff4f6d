/*
 * Response that adds a product's visibility flag to the base error fields.
 */
namespace Zaldaro.Api.Admin.DTO
{
    public class UpdateProductStatusResponse : BaseResponse
    {
        public UpdateProductStatusResponse()
        { }

        /// <summary>
        /// Error reply; IsVisible stays false.
        /// </summary>
        public UpdateProductStatusResponse(ushort errorCode, string message = null)
            : base(errorCode, message)
        { }

        public bool IsVisible { get; set; }
    }
}
