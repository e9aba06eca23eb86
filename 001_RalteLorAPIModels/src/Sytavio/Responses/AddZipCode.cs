/*
 * Same counts as the AddCustomer reply, but it names a state instead of a group.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Sytavio.Responses
{
    public class AddZipCode : APIResponse
    {
        public string stateAddedTo;
        public int numberAdded;
        public int numberDuplicates;
    }    
}
