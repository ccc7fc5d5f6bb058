// Stand-in for the maker's framework bririlin.unity.util.Http: a real, synchronous HTTP request.
using System;
using System.Net.Http;

namespace bririlin.unity.util
{
    public static class Http
    {
        private static readonly HttpClient client_ = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        private static int errorCode_;
        private static string errorText_;

        // GET, or POST of post when it is given (post flag: the body is binary data). Returns the reply body;
        // throws an IOException when there is no reply (error code -1) or the status is not 2xx (error code = status).
        public static byte[] Connect(string url, byte[] post, bool binary)
        {
            errorCode_ = 0;
            errorText_ = null;
            HttpResponseMessage res;
            try
            {
                HttpRequestMessage req = new HttpRequestMessage(post != null ? HttpMethod.Post : HttpMethod.Get, url);
                if (post != null)
                {
                    req.Content = new ByteArrayContent(post);
                    req.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(
                        binary ? "application/octet-stream" : "application/x-www-form-urlencoded");
                }
                res = client_.Send(req);
            }
            catch (Exception e)
            {
                errorCode_ = -1;
                Console.Error.WriteLine("[http] no reply: " + url + ": " + e);
                throw new System.IO.IOException("http: " + url + ": " + e.Message, e);
            }
            byte[] body = res.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
            if (!res.IsSuccessStatusCode)
            {
                errorCode_ = (int)res.StatusCode;
                errorText_ = "HTTP " + errorCode_;
                throw new System.IO.IOException("http: " + url + ": " + errorText_);
            }
            return body;
        }

        // 0 after a good request, -1 when there was no reply, else the HTTP status of the last request.
        public static int GetErrorCode() { return errorCode_; }

        // Text for the last failure that came with a reply; null otherwise (the game then shows its own text).
        public static string GetErrorText() { return errorText_; }
    }
}
