namespace Zaldaro.Api.Admin.DTO
{
    /// <summary>
    /// ErrorCode 0 is what the parameterless constructor sets, so a response built without a code
    /// reads as 0.
    /// </summary>
    public class BaseResponse
    {        
        public int ErrorCode { get; set; }
        public string Message { get; set; }

        public BaseResponse()
        {
            ErrorCode = 0;
        }
        public BaseResponse(int errorCode,string message = null)
        {
            ErrorCode = errorCode;
            Message = message;
        }
        
    }

    /// <summary>
    /// A reply that carries a payload beside the error code and message.
    /// </summary>
    public class BaseResponse<T> : BaseResponse
    {
        public T Data { get; set; }
    }
}
