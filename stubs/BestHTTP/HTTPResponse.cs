// Stand-in for BestHTTP's HTTPResponse (namespace BestHTTP): the status and body of a finished HTTPRequest.
using System.Text;

namespace BestHTTP
{
    public class HTTPResponse
    {
        public int StatusCode { get; private set; }
        public string Message { get; private set; }
        readonly byte[] data;

        public HTTPResponse(int statusCode, string message, byte[] data)
        {
            StatusCode = statusCode;
            Message = message;
            this.data = data;
        }

        public bool IsSuccess
        {
            get { return StatusCode >= 200 && StatusCode < 300 || StatusCode == 304; }
        }

        public string DataAsText
        {
            get { return Encoding.UTF8.GetString(data); }
        }
    }
}
