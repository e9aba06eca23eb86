/*
 * Identifies a message by Id and carries two nullable flags, so each flag can be sent as true,
 * false or null.
 */
namespace RalteLor.API.Models.Rewards.API.User.Requests
{
    public class UpdateMessage
    {
        public int Id;
        public bool? isRead;
        public bool? isDeleted;
    }
}
