using System.Text;

namespace RalteLor.API.Models.MyModlet.Messaging.Core.Authenticated
{
    /// <summary>
    /// Some parameters are optional in order to be compatible with legacy Native Radioconnect.
    /// We want to use standar frontend parameters (DongleId, UserId) but on some devices there are
    /// only MACs available. We cannot update client libraries now so we are implementing this workaround.
    /// </summary>
    public class LpRequest : Request<MessageType>
    {
        /// <summary>
        /// Needed for authentication by each request.
        /// </summary>
        public string ClientKey { get; set; }

        /// <summary>
        /// Needed for authentication by each request.
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// Needed for authentication by each request.
        /// Either MAC or DongleId must be specified.
        /// </summary>
        public int? DongleId { get; set; }

        /// <summary>
        /// Needed for authentication by each request
        /// </summary>
        public string AuthenticationToken { get; set; }

        /// <summary>
        /// Needed for authentication by each request.
        /// Either MAC or DongleId must be specified.
        /// </summary>
        public string DongleMac { get; set; }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            // ClientKey and the MACs are logged as is, but the token is shown only as "***" when
            // present and as empty when absent.
            builder.AppendFormat("UserId: {0}, DongleId: {1}, DongleMac: {2}, AuthToken: {3}, ClientKey: {4} ",
                this.UserId,
                this.DongleId,
                this.DongleMac,
                string.IsNullOrEmpty(this.AuthenticationToken) ? string.Empty : "***",
                this.ClientKey);
            // The base output appends the request Uid and the requested message headers.
            builder.Append(base.ToString());
            return builder.ToString();
        }

        /// <summary>
        /// This always returns true. The rule that a MAC or a DongleId must be present is not
        /// checked here.
        /// </summary>
        public override bool Validate()
        {
            return true;
        }
    }
}
