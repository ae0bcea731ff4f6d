/*
 * Generic envelope whose data property holds a payload of type T.
 */
namespace Zaldaro.Desktop.PosIntegration.SambaPos.DTO
{
    public class SambaResponseDTO<T>
    {
        public T data { get; set; }
    }
}
