// Stand-in for the registration server, not the real one: it listens on the loopback port given
// on its command line, keeps the host names registered while it runs, answers a new name with
// inform code 63 and a name already registered with error code 63, and prints each request.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using CoreLib.Protocol.Packets;
using CoreLib.Sessions;

namespace RegistrationServer
{
    public static class Program
    {
        private const int REGISTRATION_CODE = 63;

        public static void Main(string[] args)
        {
            HashSet<string> hostNames = new HashSet<string>();
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("Registration server stand-in listening on port {0}", args[0]);

            while (true)
            {
                Session session = new Session(listener.AcceptTcpClient());
                if (session.ReadPacket() is HostSignUpPacket request)
                {
                    bool added = hostNames.Add(request.HostName);
                    Console.WriteLine("Sign-up request for '{0}': {1}", request.HostName, added ? "registered" : "already registered");
                    session.SendPacket(added ? (Packet)new InformPacket { Code = REGISTRATION_CODE } : new ErrorPacket { Code = REGISTRATION_CODE });
                }

                session.Close();
            }
        }
    }
}
