namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Describes a DynamoDB table.
    /// </summary>
    public class TableDescription
    {
        /// <summary>
        /// Name of the table.
        /// </summary>
        public string TableName;

        /// <summary>
        /// Table Id.
        /// </summary>
        public string TableId;

        /// <summary>
        /// Table Arn.
        /// </summary>
        public string TableArn;

        /// <summary>
        /// Latest Stream Label.
        /// </summary>
        public string LatestStreamLabel;

        /// <summary>
        /// Latest Stream Arn.
        /// </summary>
        public string LatestStreamArn;

        /// <summary>
        /// Count of items in the table.
        /// </summary>
        public long ItemCount;

        /// <summary>
        /// Table size in bytes.
        /// </summary>
        public long TableSizeBytes;
    }
}
