/*
 * Marks whether a request parameter goes in the URL or the body.
 */
namespace Zaldaro.Api
{
    public enum RestRequestParameterType
    {
        Url = 1,
        Body = 2
    }
}
