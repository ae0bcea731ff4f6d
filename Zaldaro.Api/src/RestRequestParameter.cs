/*
 * Holds one named request parameter, its value and whether it goes in the URL or the body.
 */
using System;

namespace Zaldaro.Api
{
    public class RestRequestParameter
    {
        public string Name { get; set; }
        public object Value { get; set; }
        public RestRequestParameterType Type { get; set; }
    }
}
