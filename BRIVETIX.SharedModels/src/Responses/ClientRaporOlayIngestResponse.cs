/*
 * Reply to an event upload, counting the accepted entries and those skipped as duplicates.
 */
using System.Text.Json.Serialization;

namespace BRIVETIX.Shared.Models.Responses
{
    public class ClientRaporOlayIngestResponse
    {
        public int Accepted { get; set; }
        public int SkippedDuplicate { get; set; }
    }
}
