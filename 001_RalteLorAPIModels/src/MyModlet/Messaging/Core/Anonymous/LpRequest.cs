/*
 * Request variant identified by a dongle MAC rather than user credentials. ToString puts the MAC
 * ahead of the base Uid and header dump, giving "DongleMac: X [Uid: <guid>] {...}", and Validate
 * accepts every instance.
 */
using System.Text;

namespace RalteLor.API.Models.MyModlet.Messaging.Core.Anonymous
{
    public class LpRequest : Request<MessageType>
    {
        public string DongleMac { get; set; }

		public string ClientKey { get; set; }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("DongleMac: {0} ", this.DongleMac);
            builder.Append(base.ToString());
            return builder.ToString();
        }

        public override bool Validate()
        {
            return true;
        }
    }
}
