/*
 * One channel slot of a modlet, identified by its 1-based ChannelPosition. The appliance fields
 * stay null on the slots that ClientModlet's constructor creates.
 */
namespace RalteLor.API.Models.MyModlet.Commissioning.ClientModels
{
    public class ClientModletChannel
    {
        public byte ChannelPosition { get; set; }
        public int? ApplianceId { get; set; }
        public string ApplianceName { get; set; }
        public string ApplianceBrandName { get; set; }
        public string ApplianceModelName { get; set; }
        public short? ApplianceTypeId { get; set; }
    }
}
