/*
 * Reply type for adding GE readings to a stream; it adds nothing to APIResponse.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.DataAnalyzer.Responses
{
    public class AddGEReadingsToStream : APIResponse { }
}
