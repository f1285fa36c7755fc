// Stand-in for ServiceStack's JsonServiceClient and ServerEventsClient, which this machine's NuGet
// does not serve: each request DTO goes to the path and verb of its [Route] (a body as JSON unless
// the verb is GET), the answer is read with ServiceStack.Text, and an error answer is thrown again
// as WebServiceException with the service's message.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using ServiceStack.Text;

namespace ServiceStack
{
    public class WebServiceException : Exception
    {
        public WebServiceException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public class JsonServiceClient
    {
        private readonly string baseUri;

        public JsonServiceClient(string baseUri)
        {
            this.baseUri = baseUri.TrimEnd('/');
        }

        public TResponse Get<TResponse>(IReturn<TResponse> requestDto)
        {
            return JsonSerializer.DeserializeFromString<TResponse>(Send(requestDto, "GET"));
        }

        public void Get(IReturnVoid requestDto)
        {
            Send(requestDto, "GET");
        }

        public TResponse Post<TResponse>(IReturn<TResponse> requestDto)
        {
            return JsonSerializer.DeserializeFromString<TResponse>(Send(requestDto, "POST"));
        }

        public void Delete(IReturnVoid requestDto)
        {
            Send(requestDto, "DELETE");
        }

        private string Send(object requestDto, string verb)
        {
            var route = requestDto.GetType().GetCustomAttributes(typeof(RouteAttribute), true).Cast<RouteAttribute>().First(r => r.Verbs.Contains(verb));
            var body = verb == "GET" ? null : JsonSerializer.SerializeToString(requestDto, requestDto.GetType());
            try
            {
                return (baseUri + route.Path).SendStringToUrl(verb, body, "application/json", "application/json");
            }
            catch (WebException ex) when (ex.Response != null)
            {
                throw new WebServiceException(ex.GetResponseBody(), ex);
            }
        }
    }

    public class ServerEventMessage
    {
        public string Selector { get; set; }

        public string Json { get; set; }
    }

    /// <summary>
    /// Unlike ServiceStack's own, Connect blocks until the stream is open and throws when the
    /// service can't be reached, and a dropped stream is reported to OnException once, without
    /// reconnecting.
    /// </summary>
    public class ServerEventsClient
    {
        private HttpWebRequest request;
        private volatile bool stopped;

        public ServerEventsClient(string baseUri)
        {
            EventStreamUri = baseUri.TrimEnd('/') + "/event-stream";
        }

        public string EventStreamUri { get; set; }

        public Action<ServerEventMessage> OnMessage { get; set; }

        public Action<Exception> OnException { get; set; }

        public void Connect()
        {
            request = (HttpWebRequest)WebRequest.Create(EventStreamUri);
            request.ReadWriteTimeout = Timeout.Infinite;
            request.ServicePoint.ConnectionLimit = int.MaxValue;
            var reader = new StreamReader(request.GetResponse().GetResponseStream());
            if (ReadMessage(reader)?.Selector != "cmd.onConnect")
                throw new WebException("The event stream did not open.");

            new Thread(() =>
            {
                try
                {
                    for (var message = ReadMessage(reader); message != null; message = ReadMessage(reader))
                        OnMessage?.Invoke(message);
                    throw new WebException("The event stream has ended.");
                }
                catch (Exception ex)
                {
                    if (!stopped)
                        OnException?.Invoke(ex);
                }
            }) { IsBackground = true }.Start();
        }

        private static ServerEventMessage ReadMessage(TextReader reader)
        {
            for (var line = reader.ReadLine(); line != null; line = reader.ReadLine())
            {
                if (!line.StartsWith("data: "))
                    continue;
                var parts = line.Substring(6).Split(new[] { ' ' }, 2);
                return new ServerEventMessage { Selector = parts[0], Json = parts.Length > 1 ? parts[1] : "" };
            }
            return null;
        }

        public void Stop()
        {
            stopped = true;
            request?.Abort();
        }
    }
}
