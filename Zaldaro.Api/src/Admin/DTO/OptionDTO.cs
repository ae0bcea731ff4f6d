/*
 * Groups named option values; Values may be null because nothing creates the list.
 */
using System.Collections.Generic;

namespace Zaldaro.Api.Admin.DTO
{
    public class OptionDTO
    {
        public int ID { get; set; }
        public string ExternalID { get; set; }
        public string Name { get; set; }
        public List<OptionValueDTO> Values { get; set; }
    }
}
