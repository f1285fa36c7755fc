/*
 * Wraps the AntiRansom service for a caller: request DTOs go out over a JSON HTTP client, and
 * events arrive over a separate ServiceStack event stream and are re-raised as .NET events.
 * Connect opens the stream; when the stream fails, its exception callback raises Disconnected and
 * loops until a new stream opens or Disconnect is called. IsConnected, the current stream client
 * and the disconnecting flag are the state the callers, the stream callbacks and the reconnect
 * loop share. The rule and status methods do not depend on the stream and can be called whether or
 * not it is connected.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using log4net;
using ServiceStack;
using ServiceStack.Text;
using AntiRansom.Api;

namespace AntiRansom
{
    /// <summary>
    /// Talks to the AntiRansom service: its HTTP API for requests and its event stream for
    /// events. A dropped stream raises Disconnected, then the client reconnects once a second
    /// until Disconnect is called, raising Connected again.
    /// </summary>
    public class AntiRansomClient
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly string url;
        /// <summary>
        /// Built once in the constructor and reused for every reconnect, so the user identity sent
        /// with the subscription never changes for this instance.
        /// </summary>
        private readonly string eventStreamUri;
        private readonly JsonServiceClient client;
        /// <summary>
        /// Replaced on each successful reconnect; it is null until the first Connect succeeds.
        /// </summary>
        private ServerEventsClient events;
        /// <summary>
        /// Volatile so the reconnect loop sees a Disconnect made on another thread.
        /// </summary>
        private volatile bool disconnecting;

        public bool IsConnected { get; private set; }

        public event EventHandler<EventArgs> Connected;
        public event EventHandler<EventArgs> Disconnected;
        public event EventHandler<ProtectionStatusChangedEventArgs> ProtectionStatusChanged;
        public event EventHandler<ApplicationDisallowedEventArgs> ApplicationDisallowed;

        /// <summary>
        /// The user's name and SID go to the service with the event stream's subscription.
        /// </summary>
        public AntiRansomClient(string url, string userName, string userSID)
        {
            this.url = url;
            // TrimEnd avoids a doubled slash before event-stream, and both values are escaped, so
            // a user name "A B" is sent as "A%20B".
            this.eventStreamUri = string.Format("{0}/event-stream?userName={1}&userSID={2}", url.TrimEnd('/'), Uri.EscapeDataString(userName), Uri.EscapeDataString(userSID));
            this.client = new JsonServiceClient(url);
        }

        /// <summary>
        /// Returns once the event stream is open; throws while the service can't be reached.
        /// </summary>
        public void Connect()
        {
            // Cleared first so that a Disconnect made earlier does not stop the reconnect loop of
            // this new connection.
            disconnecting = false;
            OpenEventStream();
        }

        /// <summary>
        /// Closes the event stream and stops reconnecting; raises no event.
        /// </summary>
        public void Disconnect()
        {
            disconnecting = true;
            IsConnected = false;
            // Null-conditional because Disconnect may run before any stream was opened.
            events?.Stop();
        }

        private void OpenEventStream()
        {
            // OnException doubles as the loss signal, so any stream error starts the reconnect
            // loop in OnStreamLost.
            var next = new ServerEventsClient(url) { EventStreamUri = eventStreamUri, OnMessage = OnMessage, OnException = OnStreamLost };
            next.Connect();
            // Assigned only after Connect succeeds, so a failed attempt throws before this line
            // and leaves the previous client in events for Disconnect to stop.
            events = next;
            IsConnected = true;
            Connected?.Invoke(this, EventArgs.Empty);
        }

        private void OnStreamLost(Exception ex)
        {
            log.WarnFormat("Event stream lost. '{0}'", ex.Message);
            IsConnected = false;
            Disconnected?.Invoke(this, EventArgs.Empty);
            // Retries once a second; a failed attempt is swallowed and tried again, and a
            // successful one raises Connected and ends the loop.
            while (!disconnecting)
            {
                Thread.Sleep(1000);
                try
                {
                    // Checked again after the sleep, so a Disconnect made during the wait opens no
                    // new stream.
                    if (!disconnecting)
                        OpenEventStream();
                    return;
                }
                catch (Exception)
                {
                }
            }
        }

        private void OnMessage(ServerEventMessage message)
        {
            // The service's NotifyAll sends each DTO under "cmd." plus its type name, for example
            // "cmd.ProtectionStatusChangedEvent"; messages with any other selector are ignored.
            if (message.Selector == "cmd." + typeof(ProtectionStatusChangedEvent).Name)
            {
                var ev = JsonSerializer.DeserializeFromString<ProtectionStatusChangedEvent>(message.Json);
                ProtectionStatusChanged?.Invoke(this, new ProtectionStatusChangedEventArgs(ev.ProtectionActive, ev.ExplorerRestartRequired));
            }
            else if (message.Selector == "cmd." + typeof(ApplicationDisallowedEvent).Name)
            {
                var ev = JsonSerializer.DeserializeFromString<ApplicationDisallowedEvent>(message.Json);
                ApplicationDisallowed?.Invoke(this, new ApplicationDisallowedEventArgs(ev.ProgramFileName));
            }
        }

        /// <summary>
        /// Each call below maps to the service handler for the same DTO and HTTP verb; HTTP
        /// failures are thrown to the caller.
        /// </summary>
        public GetStatusResponse GetStatus()
        {
            return client.Get(new GetStatusRequest());
        }

        public void ActivateProtection()
        {
            client.Get(new ActivateProtectionRequest());
        }

        public void DeactivateProtection()
        {
            client.Get(new DeactivateProtectionRequest());
        }

        public List<PathRule> GetPathRules()
        {
            return client.Get(new GetPathRulesRequest()).Rules;
        }

        public PathRule AddPathRule(PathRule rule)
        {
            // Returns the rule as the service stored it, not the instance passed in.
            return client.Post(new AddPathRuleRequest { Rule = rule }).Rule;
        }

        public void DeletePathRule(PathRule rule)
        {
            // Only the rule's Id is read by the service, which uses it to find the rule to delete.
            client.Delete(new DeletePathRuleRequest { Rule = rule });
        }

        public List<HashRule> GetHashRules()
        {
            return client.Get(new GetHashRulesRequest()).Rules;
        }

        public HashRule AddHashRule(HashRule rule)
        {
            return client.Post(new AddHashRuleRequest { Rule = rule }).Rule;
        }

        public void DeleteHashRule(HashRule rule)
        {
            client.Delete(new DeleteHashRuleRequest { Rule = rule });
        }
    }
}
