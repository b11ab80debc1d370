using System;
using System.IO;
using System.Net.Sockets;
using CoreLib.Protocol.Packets;

namespace CoreLib.Sessions
{
    /// <summary>
    /// A TCP connection that carries packets both ways.
    /// </summary>
    public class Session
    {
        private readonly TcpClient client;
        private readonly BinaryReader reader;
        private readonly BinaryWriter writer;
        private volatile bool ended;

        /// <summary>
        /// Connects to the address and port; throws SocketException when nothing answers there.
        /// </summary>
        public Session(string address, int port) : this(new TcpClient(address, port))
        {
        }

        /// <summary>
        /// Carries packets over a connection that is already open, such as one a listener accepted.
        /// </summary>
        public Session(TcpClient client)
        {
            this.client = client;
            reader = new BinaryReader(client.GetStream());
            writer = new BinaryWriter(client.GetStream());
        }

        /// <summary>
        /// Returns false when the packet couldn't be sent, and once ReadPacket has seen the
        /// connection end.
        /// </summary>
        public bool SendPacket(Packet packet)
        {
            if (ended)
            {
                return false;
            }

            try
            {
                packet.Write(writer);
                return true;
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the next packet, or null once the connection has ended.
        /// </summary>
        public Packet ReadPacket()
        {
            try
            {
                return Packet.Read(reader);
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                ended = true;
                return null;
            }
        }

        public void Close()
        {
            client.Close();
        }
    }
}
