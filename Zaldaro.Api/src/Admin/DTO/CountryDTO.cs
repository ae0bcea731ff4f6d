/*
 * Three small lookup rows, each with an ID, a display Name and a Code. CurrencyDTO also carries
 * the Symbol used when an amount is shown.
 */
namespace Zaldaro.Api.Admin.DTO
{
    public class CountryDTO
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
    }

    public class LanguageDTO
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
    }

    public class CurrencyDTO
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public string Symbol { get; set; }
    }
}
