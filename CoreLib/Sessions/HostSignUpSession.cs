/*
 * Sends one host sign-up request on a pool thread and reports the server's reply through events
 * raised on the caller's context. A refused connection leaves the reply null, and a dropped one
 * makes ReadPacket return null. Either case, like any reply that is neither an error nor an inform
 * packet, raises OnUnableToConnectEvent.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using CoreLib.Protocol.Packets;

namespace CoreLib.Sessions
{
    /// <summary>
    /// Registers a host with the registration server named by the settings. Each SignUpHost call
    /// makes its own connection, and its events are raised on the thread that called it.
    /// </summary>
    public class HostSignUpSession
    {
        public event Action OnUnableToConnectEvent;
        public event Action<int> OnErrorEvent;
        public event Action<int> OnInformEvent;

        private ApplicationSettings settings;

        public HostSignUpSession(ApplicationSettings settings)
        {
            this.settings = settings;
        }

        public void SignUpHost(string hostName, string password)
        {
            // Captured before queuing. Without a current context, a plain one posts to the thread
            // pool, so events then run on a pool thread.
            SynchronizationContext caller = SynchronizationContext.Current ?? new SynchronizationContext();
            ThreadPool.QueueUserWorkItem(state =>
            {
                Packet reply = null;
                try
                {
                    Session session = new Session(settings.ServerAddress, settings.ServerPort);
                    session.SendPacket(new HostSignUpPacket { HostName = hostName, Password = password });
                    reply = session.ReadPacket();
                    session.Close();
                }
                catch (SocketException)
                {
                }

                // Posted even when the connection failed, so the caller still hears about the
                // outcome.
                caller.Post(unused => RaiseReplyEvent(reply), null);
            });
        }

        private void RaiseReplyEvent(Packet reply)
        {
            if (reply is ErrorPacket error)
            {
                OnErrorEvent?.Invoke(error.Code);
            }
            else if (reply is InformPacket inform)
            {
                OnInformEvent?.Invoke(inform.Code);
            }
            else
            {
                OnUnableToConnectEvent?.Invoke();
            }
        }
    }
}
