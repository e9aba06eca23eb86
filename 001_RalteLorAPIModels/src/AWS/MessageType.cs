/*
 * A plain id/name pair; MessageTypeFields returns each property's name as a string.
 */
namespace RalteLor.API.Models.AWS
{
    public static class MessageTypeFields
    {
        public static string Id { get => "Id"; }
        public static string Name { get => "Name"; }
    }
    public class MessageType
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
