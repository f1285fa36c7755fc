// Stand-in for ServiceStack's self-host, services and server events, which this machine's NuGet
// does not serve: an HttpListener that calls the Service method whose request DTO's [Route] fits
// the path and verb, reading and writing JSON with ServiceStack.Text. A method that throws answers
// 500 with the exception's message. GET /event-stream subscribes to the server-sent events.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using ServiceStack.Text;

namespace ServiceStack
{
    public abstract class Service
    {
        public IServerEvents ServerEvents { get; set; }
    }

    public interface IServerEvents
    {
        /// <summary>
        /// Sends the message to every subscriber as "cmd.{TypeName} {json}".
        /// </summary>
        void NotifyAll(object message);
    }

    public abstract class AppSelfHostBase : IDisposable
    {
        private readonly Assembly[] assembliesWithServices;
        private readonly Dictionary<string, MethodInfo> routes = new Dictionary<string, MethodInfo>();
        private readonly HttpListener listener = new HttpListener();
        private readonly MemoryServerEvents serverEvents = new MemoryServerEvents();

        /// <summary>
        /// The service name is ignored here, though ServiceStack keeps it as the host's service
        /// name.
        /// </summary>
        protected AppSelfHostBase(string serviceName, params Assembly[] assembliesWithServices)
        {
            this.assembliesWithServices = assembliesWithServices;
        }

        public IServerEvents ServerEvents
        {
            get { return serverEvents; }
        }

        public AppSelfHostBase Init()
        {
            var services = assembliesWithServices.SelectMany(a => a.GetTypes()).Where(t => t.IsSubclassOf(typeof(Service)) && !t.IsAbstract);
            foreach (var method in services.SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)))
                foreach (var parameter in method.GetParameters().Take(1))
                    foreach (RouteAttribute route in parameter.ParameterType.GetCustomAttributes(typeof(RouteAttribute), true))
                        foreach (var verb in route.Verbs.Split(','))
                            routes[verb.Trim().ToUpperInvariant() + " " + route.Path] = method;
            return this;
        }

        public AppSelfHostBase Start(string urlBase)
        {
            listener.Prefixes.Add(urlBase);
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
            return this;
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                try
                {
                    var context = listener.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => Handle(context));
                }
                catch (Exception)
                {
                    return;
                }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath;
            if (request.HttpMethod == "GET" && path == "/event-stream")
            {
                serverEvents.Subscribe(context.Response);
                return;
            }

            MethodInfo method;
            if (!routes.TryGetValue(request.HttpMethod + " " + path, out method))
            {
                Reply(context.Response, 404, "Not found: " + request.HttpMethod + " " + path);
                return;
            }
            try
            {
                var requestType = method.GetParameters()[0].ParameterType;
                string body;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                // Only the body fills the DTO here, and the query string is ignored, while
                // ServiceStack also binds query-string values.
                var dto = body.Length > 0 ? JsonSerializer.DeserializeFromString(body, requestType) : Activator.CreateInstance(requestType);
                var service = (Service)Activator.CreateInstance(method.DeclaringType);
                service.ServerEvents = serverEvents;
                var response = method.Invoke(service, new[] { dto });
                Reply(context.Response, 200, response == null ? "" : JsonSerializer.SerializeToString(response, response.GetType()));
            }
            catch (Exception ex)
            {
                var error = ex is TargetInvocationException ? ex.InnerException : ex;
                // Every failure answers 500 with plain text here. ServiceStack maps exception
                // types to status codes, such as 400 for an ArgumentException, and answers with a
                // ResponseStatus object.
                Reply(context.Response, 500, error.Message);
            }
        }

        private static void Reply(HttpListenerResponse response, int statusCode, string body)
        {
            var bytes = Encoding.UTF8.GetBytes(body);
            response.StatusCode = statusCode;
            response.ContentType = statusCode == 200 ? "application/json" : "text/plain";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        public virtual void Dispose()
        {
            listener.Close();
            serverEvents.Close();
        }

        private class MemoryServerEvents : IServerEvents
        {
            private readonly List<HttpListenerResponse> subscribers = new List<HttpListenerResponse>();

            public void Subscribe(HttpListenerResponse response)
            {
                response.ContentType = "text/event-stream";
                response.SendChunked = true;
                lock (subscribers)
                    if (Send(response, "cmd.onConnect {}"))
                        subscribers.Add(response);
            }

            public void NotifyAll(object message)
            {
                var data = "cmd." + message.GetType().Name + " " + JsonSerializer.SerializeToString(message, message.GetType());
                lock (subscribers)
                    subscribers.RemoveAll(response => !Send(response, data));
            }

            private static bool Send(HttpListenerResponse response, string data)
            {
                try
                {
                    var bytes = Encoding.UTF8.GetBytes("data: " + data + "\n\n");
                    response.OutputStream.Write(bytes, 0, bytes.Length);
                    response.OutputStream.Flush();
                    return true;
                }
                catch (Exception)
                {
                    response.Abort();
                    return false;
                }
            }

            public void Close()
            {
                lock (subscribers)
                {
                    subscribers.ForEach(response => response.Abort());
                    subscribers.Clear();
                }
            }
        }
    }
}
