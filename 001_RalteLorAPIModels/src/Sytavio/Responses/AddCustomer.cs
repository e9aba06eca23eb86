/*
 * Reports the target group and counts of added and duplicate entries, keyed by field name.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Sytavio.Responses
{
    public class AddCustomer : APIResponse
    {
        public string groupAddedTo;
        public int numberAdded;
        public int numberDuplicates;
    }
}
