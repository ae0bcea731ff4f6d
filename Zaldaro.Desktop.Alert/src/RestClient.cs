/*
 * Adapts the application's request and response types onto RestSharp. Each ExecuteAsync call
 * builds a fresh RestSharp client and request from the given request, sends it asynchronously, and
 * turns the outcome into a response passed to the callback. The object it returns is RestSharp's
 * async handle, which Abort takes to cancel that call.
 */
using Zaldaro.Api;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Net;
namespace Zaldaro.Desktop.Alert
{
    public class RestClient : Api.IRestClient
    {
        public string BaseUrl { get; set; }
        public TimeSpan Timeout { get; set; }

        public RestClient() { Initialize(); }
        public RestClient(string baseUrl) { this.BaseUrl = baseUrl; Initialize(); }
        public RestClient(string baseUrl, TimeSpan timeout) { this.BaseUrl = baseUrl; this.Timeout = timeout; Initialize(); }
        /// <summary>
        /// Runs after the constructors assign their arguments, so an explicit non-zero timeout is
        /// kept and only a zero one becomes 60 seconds.
        /// </summary>
        private void Initialize()
        {
            if (Timeout == TimeSpan.Zero) { Timeout = TimeSpan.FromSeconds(60); }
        }

        public object ExecuteAsync<T>(Api.RestRequest request, Action<Api.RestResponse<T>> callback)
        {
            var restClient = new RestSharp.RestClient(BaseUrl);
            // The timeout is given to RestSharp in whole milliseconds, so 60 seconds becomes
            // 60000.
            restClient.Timeout = Convert.ToInt32(this.Timeout.TotalMilliseconds);

            // Any method other than GET is sent as POST.
            var restRequest = new RestSharp.RestRequest(request.Resource, request.HttpMethod == HttpMethod.GET ? Method.GET : Method.POST);
            foreach (var param in request.Parameters)
            {
                // Url parameters go into the query string and Body parameters become the JSON
                // body; any other parameter type is skipped.
                if (param.Type == RestRequestParameterType.Url) { restRequest.AddParameter(param.Name, param.Value, ParameterType.QueryString); }
                else if (param.Type == RestRequestParameterType.Body) { restRequest.AddJsonBody(param.Value); }
            }

            return restClient.ExecuteAsync(restRequest, (response, handle) =>
            {
                bool answered = false;
                try
                {
                    Api.RestResponse<T> result = new Api.RestResponse<T>();
                    // Success needs both a completed transport and HTTP 200, so a 201 or 404 goes
                    // to the error branch and its content is logged.
                    if (response.ResponseStatus == ResponseStatus.Completed && response.StatusCode == HttpStatusCode.OK)
                    {
                        result.ResponseStatus = RestResponseStatus.Completed;
                        // A string result gets the raw content without JSON parsing.
                        if (typeof(T) == typeof(string)) { result.Data = (T)Convert.ChangeType(response.Content, typeof(T)); }
                        else { result.Data = JsonConvert.DeserializeObject<T>(response.Content); }
                    }
                    else
                    {
                        Program.Log.Error("RestClient.ExecuteAsync", new Exception(response.Content));
                        result.ResponseStatus = RestResponseStatus.Error;
                    }
                    // A deserialization failure throws before this point, so the catch still gives
                    // the callback an Error response.
                    answered = true;
                    callback(result);
                }
                catch (Exception ex)
                {
                    // An exception thrown by the callback itself is only logged: the callback has
                    // had its answer and is not run a second time.
                    Program.Log.Error("RestClient.ExecuteAsync", ex);
                    if (!answered) { callback(new Api.RestResponse<T>() { ResponseStatus = RestResponseStatus.Error }); }
                }
            });
        }
        public void Abort(object handle)
        {
            // A null handle passes the cast and is skipped, and errors from aborting are logged
            // rather than rethrown.
            RestRequestAsyncHandle h = (RestRequestAsyncHandle)handle;
            if (h != null)
            {
                try { h.Abort(); }
                catch (Exception ex) { Program.Log.Error("Abort.ExecuteAsync", ex); }
            }
        }
    }
}
