/*
 * Only two verbs are named: GET as 0 and POST as 1.
 */
namespace Zaldaro.Api
{
    public enum HttpMethod
    {
        GET,
        POST
    }
}
