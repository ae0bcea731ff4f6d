/*
 * Single settings row holding display labels for dressings, toppings and special instructions,
 * together with SMS connection fields.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("Customization")]
    public class Customization
    {

        /// <summary>
        /// Has no [Key] attribute; it matches the ClassName plus ID pattern that Entity Framework
        /// conventions take as the key.
        /// </summary>
        public int CustomizationID { get; set; }

        /// <summary>
        /// Label texts of up to 50 characters for each of the three custom category kinds.
        /// </summary>
        [StringLength(50)]
        public string ForDressings { get; set; }

        [StringLength(50)]
        public string ForToppings { get; set; }

        [StringLength(50)]
        public string ForSpecialInstructions { get; set; }

        /// <summary>
        /// SMS settings live in this same row as the labels, so reading either set loads both.
        /// </summary>
        [StringLength(150)]
        public string SMS_API { get; set; }

        [StringLength(50)]
        public string UserName { get; set; }

        [StringLength(50)]
        public string Password { get; set; }

        [StringLength(100)]
        public string SMS_FROM { get; set; }
    }
}
