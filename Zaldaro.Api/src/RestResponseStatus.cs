/*
 * Outcome of a request; None, at 0, is the default value.
 */
namespace Zaldaro.Api
{
    public enum RestResponseStatus
    {
        None = 0,
        Completed = 1,
        Error = 2,
        TimedOut = 3,
        Aborted = 4
    }
}
