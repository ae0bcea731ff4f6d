/*
 * Holds the three token strings read from an authentication response, named as in that response.
 */
namespace Zaldaro.Desktop.PosIntegration.SambaPos.DTO
{
    public class SambaPosAuthenticationDTO
    {
        public string access_token { get; set; }
        public string token_type { get; set; }
        public string refresh_token { get; set; }
    }
}
