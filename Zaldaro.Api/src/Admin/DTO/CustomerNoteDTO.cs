/*
 * Holds a note text with a flag for whether it is printable.
 */
namespace Zaldaro.Api.Admin.DTO
{
    public class CustomerNoteDTO
    {
        public bool IsPrintable { get; set; }
        public string Note { get; set; }
    }
}
