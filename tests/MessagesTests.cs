/*
 * Drives the host's Messages form end to end. Each test starts the client listener on a free port,
 * connects a client session and sends "hello", so a form is open before the test body runs. Tests
 * then type into the form through reflection and check what the client receives or what the form
 * shows. Dispose closes the client and disposes every Messages form, so the next test's Form
 * lookup finds only its own form.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CoreLib.Protocol.Packets;
using CoreLib.Sessions;
using TalsaRix;
using TalsaRix.UI;
using Xunit;

namespace Tests
{
    public class MessagesTests : IDisposable
    {
        private readonly Session client;

        public MessagesTests()
        {
            // Binding port 0 lets the system pick a free port, which is released again so
            // AcceptClients can bind it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();

            // The context is created on the test thread, so the reader thread's ui.Send runs form
            // code here while Ui.Run pumps messages.
            Program.AcceptClients(port, new WindowsFormsSynchronizationContext());
            client = new Session("localhost", port);
            Receive("hello");
        }

        public void Dispose()
        {
            client.Close();
            foreach (Messages form in Application.OpenForms.OfType<Messages>().ToList())
            {
                form.Dispose();
            }
        }

        private static Messages Form => Application.OpenForms.OfType<Messages>().Single();

        private static TextBox Input => Ui.Field<TextBox>(Form, "MessagesInput");

        private static string Output => Ui.Field<RichTextBox>(Form, "MessagesOutput").Text;

        /// <summary>
        /// Has the client send text, and runs the UI until an open Messages form shows it.
        /// </summary>
        private void Receive(string text)
        {
            client.SendPacket(new MessageDataPacket { Message = text });
            Ui.Run(() => { }, box => Application.OpenForms.OfType<Messages>().Any(form => Ui.Field<RichTextBox>(form, "MessagesOutput").Text.Contains(text)));
        }

        /// <summary>
        /// Types text and presses Enter; returns the text of the message box that follows, or null.
        /// </summary>
        private static string Enter(string text, int milliseconds = 100)
        {
            Input.Text = text;
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            KeyEventArgs enter = new KeyEventArgs(Keys.Enter);
            // OnKeyDown is protected, so it is invoked through reflection. The wait ends early
            // when a message box appears and otherwise returns null after the given milliseconds.
            return Ui.Run(() => typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Input, new object[] { enter }), box => box != null || DateTime.Now > end);
        }

        [Fact]
        public void ClientMessageOpensMessagesAndEnterSendsTheReply()
        {
            Assert.Contains(Resources.IncomingMessageText, Output);
            Assert.Contains("hello", Output);

            // Null means no message box appeared. The surrounding spaces are trimmed before
            // sending, as the next assertion checks.
            Assert.Null(Enter(" hi there "));
            Assert.Equal("hi there", ((MessageDataPacket)client.ReadPacket()).Message);
            Assert.Contains(Resources.YourMessageText, Output);
            Assert.Equal("", Input.Text);
        }

        [Fact]
        public void LaterMessagesGoToTheOpenFormAndAClosedFormIsOpenedAgain()
        {
            Receive("again");
            Assert.Contains("hello", Output);

            Form.Close();
            Receive("back");
            // A reopened form starts with only the newest message, so "hello" from the closed form
            // is gone.
            Assert.DoesNotContain("hello", Output);
        }

        [Fact]
        public void WhitespaceOnlyInputSendsNothing()
        {
            Enter("   ");
            Enter("next");

            Assert.Equal("next", ((MessageDataPacket)client.ReadPacket()).Message);
        }

        [Fact]
        public void SendAfterTheClientHasGoneKeepsTheText()
        {
            client.Close();
            // The pause lets the host's reader see the connection end, after which its SendPacket
            // returns false.
            Thread.Sleep(200);

            // The longer wait leaves time for the failure message box, and the typed text stays in
            // the input.
            Assert.Equal(Resources.UnableSendMessageText, Enter("too late", 10000));
            Assert.Equal("too late", Input.Text);
        }
    }
}
