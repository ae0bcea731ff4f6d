/*
 * Describes one call as a resource path, an HTTP verb and an ordered list of named parameters that
 * an IRestClient executes.
 */
using System;
using System.Collections.Generic;

namespace Zaldaro.Api
{
    public class RestRequest
    {
        List<RestRequestParameter> _parameters;
        /// <summary>
        /// Returns the live internal list, so changes made through it alter the request.
        /// </summary>
        public List<RestRequestParameter> Parameters
        {
            get
            {
                return _parameters;
            }
        }

        public string Resource { get; set; }
        public HttpMethod HttpMethod { get; set; }

        public RestRequest(string resource,HttpMethod httpMethod)
        {
            _parameters = new List<RestRequestParameter>();
            Resource = resource;
            HttpMethod = httpMethod;
        }

        /// <summary>
        /// Each call appends a new entry, so a repeated name is kept twice, in call order. Type
        /// defaults to Url; Body marks the value as the request body.
        /// </summary>
        public void AddParameter(string name, object value,RestRequestParameterType type= RestRequestParameterType.Url)
        {
            _parameters.Add(new RestRequestParameter() {
                Name = name,
                Value = value,
                Type = type
            });
        }
    }
}
