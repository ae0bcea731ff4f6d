/*
 * Byte-sized codes for client platforms; iOS and Android take 2 and 3 implicitly.
 */
namespace Zaldaro.Api.Admin.DTO {
    public enum ApiClient : byte {
        Windows = 1,
        iOS,
        Android
    }
}
