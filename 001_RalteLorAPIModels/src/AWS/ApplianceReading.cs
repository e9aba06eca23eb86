/*
 * Extends Reading with an appliance id, two name strings and a thermostat flag.
 */
namespace RalteLor.API.Models.AWS
{
    public class ApplianceReading : Reading
    {
        public int ApplianceId;
        public string ApplianceName;
        public string ApplianceTypeName;
        public bool HasThermostat;
    }
}
