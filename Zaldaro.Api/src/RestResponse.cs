/*
 * Holds the outcome of one call: a status plus the deserialized data.
 */
namespace Zaldaro.Api
{
    public class RestResponse<T>
    {
        public RestResponseStatus ResponseStatus { get; set; }
        public T Data { get; set; }
    }
}
