/*
 * Reply to a crash-report upload, counting entries that were accepted, skipped as duplicates or
 * rejected as disabled.
 */
using System.Text.Json.Serialization;

namespace BRIVETIX.Shared.Models.Responses
{
    public class ClientCokmeRaporIngestResponse
    {
        public int Accepted { get; set; }
        public int SkippedDuplicate { get; set; }
        public int RejectedDisabled { get; set; }
    }
}
