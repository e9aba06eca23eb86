/*
 * The Required attribute makes validation fail on a null, empty or whitespace groupName.
 */
using System.ComponentModel.DataAnnotations;

namespace RalteLor.API.Models.Sytavio.Requests
{
    public class AddCustomer
    {
        [Required]
        public string groupName { get; set; }
    }
}
