/*
 * Holds a company with its country, language and currency.
 */
namespace Zaldaro.Api.Admin.DTO
{
    public class CompanyDTO
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public CountryDTO Country { get; set; }
        public LanguageDTO Language { get; set; }
        public CurrencyDTO Currency { get; set; }
    }    
}
