/*
 * Exercises the SignUp form against a loopback listener that stands in for the registration
 * server, with the settings pointed at its port. Answer accepts one connection in the background,
 * records the request and sends a chosen reply. SignUp then fills the three inputs, clicks the
 * button and pumps the UI until a message box appears, returning its text. The callback given to
 * the form records the host it reports as registered, so tests can check both what the server
 * received and what the form did.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CoreLib;
using CoreLib.Protocol.Packets;
using CoreLib.Sessions;
using TalsaRix;
using TalsaRix.UI;
using Xunit;

namespace Tests
{
    public class SignUpTests : IDisposable
    {
        /// <summary>
        /// Port 0 picks a free port. The listener stays bound for the whole test, so a request that
        /// was never made shows up as no pending connection.
        /// </summary>
        private readonly TcpListener server = new TcpListener(IPAddress.Loopback, 0);
        private readonly SignUp form;
        private string registered;
        private HostSignUpPacket request;

        public SignUpTests()
        {
            server.Start();
            ApplicationSettings settings = new ApplicationSettings();
            settings.ServerPort = ((IPEndPoint)server.LocalEndpoint).Port;
            // The tests expect this callback to receive the host name and password only after an
            // inform reply with code 63; otherwise registered stays null.
            form = new SignUp(settings, (hostName, password) => registered = hostName + " " + password);
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            server.Stop();
        }

        /// <summary>
        /// Notes the next request to the server and answers it with reply.
        /// </summary>
        private void Answer(Packet reply)
        {
            // Runs on a pool thread because AcceptTcpClient blocks until the form connects, while
            // the test thread must keep pumping the UI.
            Task.Run(() =>
            {
                Session session = new Session(server.AcceptTcpClient());
                request = (HostSignUpPacket)session.ReadPacket();
                session.SendPacket(reply);
                session.Close();
            });
        }

        /// <summary>
        /// Fills the inputs, clicks Sign up and returns the text of the message box that follows.
        /// </summary>
        private string SignUp(string hostName, string password, string confirm)
        {
            Ui.Field<TextBox>(form, "HostNameInput").Text = hostName;
            Ui.Field<TextBox>(form, "HostPasswordInput").Text = password;
            Ui.Field<TextBox>(form, "HostPasswordConfirmInput").Text = confirm;
            // Waits for any message box, since every outcome here, including a failed input check,
            // is reported through one.
            return Ui.Run(Ui.Field<Button>(form, "SignUpButton").PerformClick, text => text != null);
        }

        [Fact]
        public void NewHostIsRegisteredAndTheFormCloses()
        {
            Answer(new InformPacket { Code = 63 });

            Assert.Equal(Resources.HostRegistrationSuccessText, SignUp("my-host_1", "secret123", "secret123"));
            Assert.Equal("my-host_1 secret123", request.HostName + " " + request.Password);
            Assert.Equal("my-host_1 secret123", registered);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void AlreadyRegisteredHostKeepsTheFormOpen()
        {
            Answer(new ErrorPacket { Code = 63 });

            Assert.Equal(Resources.HostAlreadyRegisteredText, SignUp("myhost", "secret123", "secret123"));
            Assert.Null(registered);
            Assert.True(form.Visible);
        }

        [Fact]
        public void OtherCodesAreShownRaw()
        {
            Answer(new ErrorPacket { Code = 7 });
            Assert.Equal("Error code:7", SignUp("myhost", "secret123", "secret123"));

            Answer(new InformPacket { Code = 5 });
            Assert.Equal("Inform code:5", SignUp("myhost", "secret123", "secret123"));
            Assert.Null(registered);
        }

        [Theory]
        [InlineData("ab", "secret123", "secret123", "HostNameIsShortText")]
        [InlineData("my host", "secret123", "secret123", "InvalidHostNameText")]
        [InlineData("myhost", "secret", "secret", "HostPasswordIsShortText")]
        [InlineData("myhost", "secret 123", "secret 123", "InvalidHostPasswordText")]
        [InlineData("myhost", "secret123", "secret124", "PasswordsNotMatchText")]
        public void FailedInputCheckSendsNothing(string hostName, string password, string confirm, string message)
        {
            // The cases cover a host name or password that is too short or contains a space, and a
            // confirmation that differs.
            Assert.Equal(Resources.ResourceManager.GetString(message), SignUp(hostName, password, confirm));
            // The pause gives a wrongly sent request time to reach the listener before Pending is
            // checked.
            Thread.Sleep(200);
            Assert.False(server.Pending());
        }

        [Fact]
        public void UnreachableServerIsReported()
        {
            // With the listener stopped nothing accepts on the port, so the connection fails and
            // the unable-to-connect text is expected.
            server.Stop();

            Assert.Equal(Resources.UnableToConnectText, SignUp("myhost", "secret123", "secret123"));
        }
    }
}
