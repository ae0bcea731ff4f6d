/*
 * Options that SambaPosSettingsDTO.CustomerIDType uses to choose how customers are identified.
 */
namespace Zaldaro.Desktop.PosIntegration.SambaPos
{
    public enum SambaPosCustomerIDType
    {
        FullName,
        FullNameID,
        FullNameMobile,
        Mobile
    }
}
