/*
 * Error code and message, with a generic subclass that adds typed Data.
 */
namespace Zaldaro.Api.Admin.DTO
{
    public class ResultDTO
    {
        public int ErrorCode { get; set; }
        public string Message { get; set; }
    }

    public class ResultDTO<T> : ResultDTO
    {
        public T Data { get; set; }
    }
}
