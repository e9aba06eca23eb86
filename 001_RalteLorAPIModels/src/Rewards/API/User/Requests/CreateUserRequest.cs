/*
 * Request to create users within one program: CreateUserRequest names the program and lists
 * NewUser entries. The JSON keys contain spaces and mixed case, such as "First name". Payloads
 * must use those exact strings for the lower-case fields to bind.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace RalteLor.API.Models.Rewards.API.User.Requests
{
    public class NewUser
    {
        [JsonProperty("BYOD product brand")] public string externalCustomerBrandName;
        [JsonProperty("Cohort name")] public string cohortName;
        [JsonProperty("First name")] public string firstName;
        [JsonProperty("Last name")] public string lastName;
        [JsonProperty("SalesForce accountId")] public string salesForceAccountId;
        [JsonProperty("MyModlet email")] public string myModletEmail;
        [JsonProperty("SalesForce email")] public string salesForceEmail;
        [JsonProperty("Is BYOD customer")] public bool isExternalCustomer;
        [JsonProperty("Is primary user")] public bool isPrimary;

    }
    public class CreateUserRequest
    {
        [JsonProperty("Program")] 
        public string programName;
        [JsonProperty("New users")] public List<NewUser> newUsers;
    }
}
