using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using CoreLib;
using CoreLib.Protocol.Packets;
using CoreLib.Sessions;
using TalsaRix.UI;

namespace TalsaRix
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ApplicationSettings settings = new ApplicationSettings();
            SignUp signUp = new SignUp(settings);
            // Creating the form installed the UI thread's SynchronizationContext.
            AcceptClients(settings.ClientsPort, SynchronizationContext.Current);
            Application.Run(signUp);
        }

        /// <summary>
        /// Accepts clients in the background. A client's first message opens a Messages form on the
        /// UI thread, later ones are added to it, and one that comes after the form was closed opens
        /// a new one.
        /// </summary>
        public static void AcceptClients(int port, SynchronizationContext ui)
        {
            TcpListener listener = new TcpListener(IPAddress.Any, port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    Session session = new Session(listener.AcceptTcpClient());
                    new Thread(() => ReadMessages(session, ui)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        private static void ReadMessages(Session session, SynchronizationContext ui)
        {
            Messages form = null;
            Packet packet;
            while ((packet = session.ReadPacket()) != null)
            {
                if (packet is MessageDataPacket message)
                {
                    ui.Send(state =>
                    {
                        if (form == null || form.IsDisposed)
                        {
                            form = new Messages(message.Message) { ClientSession = session };
                            form.Show();
                        }
                        else
                        {
                            form.AddMessage(message.Message);
                        }
                    }, null);
                }
            }
        }
    }
}
