/*
 * Response carrying reservations along with the base error fields.
 */
using System.Collections.Generic;

namespace Zaldaro.Api.Admin.DTO
{
    public class ReservationListResponse : BaseResponse
    {
        public ReservationListResponse()
        { }

        /// <summary>
        /// Sets the error fields through the base; Reservations still reads as an empty list.
        /// </summary>
        public ReservationListResponse(ushort errorCode, string message = null)
            : base(errorCode, message)
        { }

        private List<ReservationDTO> _reservations;
        /// <summary>
        /// The getter turns a null list, even an assigned one, into a new empty list.
        /// </summary>
        public List<ReservationDTO> Reservations
        {
            get
            {
                if (_reservations == null) { _reservations = new List<ReservationDTO>(); }
                return _reservations;
            }
            set { _reservations = value; }
        }
    }
}
