// Stand-in for a client of the host, not a real one: it connects to the address and port given on
// its command line, sends each line typed as a message and prints each message that comes back.
using System;
using System.Threading;
using CoreLib.Protocol.Packets;
using CoreLib.Sessions;

namespace Client
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Session session = new Session(args[0], int.Parse(args[1]));
            new Thread(() =>
            {
                Packet packet;
                while ((packet = session.ReadPacket()) != null)
                {
                    if (packet is MessageDataPacket message)
                    {
                        Console.WriteLine("Host: " + message.Message);
                    }
                }
            }) { IsBackground = true }.Start();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                session.SendPacket(new MessageDataPacket { Message = line });
            }

            session.Close();
        }
    }
}
