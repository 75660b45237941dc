// Stand-ins for BestHTTP's HTTPMethods and HTTPRequestStates (namespace BestHTTP); see HTTPRequest.cs.
namespace BestHTTP
{
    public enum HTTPMethods
    {
        Get,
    }

    public enum HTTPRequestStates
    {
        Initial,
        Processing,
        Finished,
        Error,
        ConnectionTimedOut,
    }
}
