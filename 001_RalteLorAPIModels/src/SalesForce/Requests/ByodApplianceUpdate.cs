/*
 * Appliance details to update: name, brand, model and serial numbers, an optional last-online
 * time, an identity ticket and two emails.
 */
using System;

namespace RalteLor.API.Models.SalesForce.Requests
{
    public class ByodApplianceUpdate
    {
        public string deviceName;
        public string brand;
        public string modelNumber;
        public string serialNumber;
        public DateTime? lastOnline;
        public string identityTicket;
        public string email;
        public string byodEmail;
    }
}
