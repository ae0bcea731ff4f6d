namespace Zaldaro.Desktop.PosIntegration.SambaPos.DTO
{
}
