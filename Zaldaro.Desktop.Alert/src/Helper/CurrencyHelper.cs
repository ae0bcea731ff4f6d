using System.Globalization;
using Zaldaro.Desktop.Alert.Services;

namespace Zaldaro.Desktop.Alert.Helper
{
    public static class CurrencyHelper
    {
        /// <summary>
        /// Two decimals, led by the session company's currency symbol when withSymbol is set.
        /// </summary>
        public static string GetFormatted(decimal amount, bool withSymbol)
        {
            string formatted = amount.ToString("0.00", CultureInfo.InvariantCulture);
            return withSymbol ? SessionService.Company?.Currency?.Symbol + formatted : formatted;
        }
    }
}
