/*
 * Contract for an asynchronous REST client that reports results through a callback.
 */
using System;

namespace Zaldaro.Api
{
    public interface IRestClient
    {
        string BaseUrl { get; set; }
        TimeSpan Timeout { get; set; }

        /// <summary>
        /// Returns an opaque handle to pass to Abort.
        /// </summary>
        object ExecuteAsync<T>(RestRequest request, Action<RestResponse<T>> callback);

        void Abort(object handle);
    }
}
