// Stand-in for the models assembly of the API (UMKBCoreAPI) that calls BRITEVEX.NLogger; it is published nowhere.
// Holds only the members that BRITEVEX.NLogger reads.
namespace UMKBCoreAPI.Models.Api.Responses
{
    /// <summary>
    /// Alert of an API response
    /// </summary>
    public class Alert
    {
        public int Code { get; set; }

        public string Title { get; set; }

        public string Message { get; set; }

        public string ActionCode { get; set; }
    }
}
