/*
 * Chat window that shows incoming and outgoing messages in one rich text box and sends what the
 * user types over ClientSession. Incoming text arrives through AddMessage, which the constructor
 * also calls with the first message. Pressing Enter sends the trimmed input as a
 * MessageDataPacket. The text is echoed and the input cleared only when SendPacket reports
 * success. ClientSession has to be assigned before the first send.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Media;
using CoreLib.Protocol.Packets;
using CoreLib.Sessions;

namespace TalsaRix.UI
{
    public partial class Messages : Form
    {
        public Session ClientSession { get; set; }
        /// <summary>
        /// One font instance, used for the headings in both directions.
        /// </summary>
        private Font font = new Font("Arial", 8F);

        /// <summary>
        /// Constructors of messages form
        /// </summary>
        /// <param name="message">The message</param>
        public Messages(string message)
        {
            InitializeComponent();
            AddMessage(message);
        }

        /// <summary>
        /// Adding new message to chatbox
        /// </summary>
        /// <param name="msg">The message</param>
        public void AddMessage(string msg)
        {
            // Setting SelectedText replaces the current selection, so each piece lands at the
            // caret and takes the font and color set just before it. Every entry starts with a
            // newline, so the box begins with an empty line.
            MessagesOutput.SelectionFont = font;
            MessagesOutput.SelectionColor = Color.Red;
            MessagesOutput.SelectedText = Environment.NewLine + Resources.IncomingMessageText + " (" + DateTime.Now.ToShortTimeString() + ")";

            MessagesOutput.SelectionColor = Color.Black;
            MessagesOutput.SelectedText = Environment.NewLine + msg;

            // Moves the caret to the end, so the next entry is appended and the view scrolls to
            // the newest line.
            MessagesOutput.SelectionStart = MessagesOutput.Text.Length;
            MessagesOutput.ScrollToCaret();
            MessagesOutput.Focus();

            // Load copies the sound before the stream is closed, and Play goes on from that copy.
            using (Stream sound = Resources.IncomingMessage)
            using (SoundPlayer player = new SoundPlayer(sound))
            {
                player.Load();
                player.Play();
            }
        }

        /// <summary>
        /// Sending messages to clients
        /// </summary>
        private void SendMessage(string message)
        {
            // The trimmed text is written back into the box. Whitespace-only input, such as "
            // \r\n", becomes empty and nothing is sent.
            MessagesInput.Text = message = message.Trim();

            if (MessagesInput.Text.Length == 0)
            {
                return;
            }

            MessageDataPacket packet = new MessageDataPacket();
            packet.Message = message;

            // When this returns false, nothing is echoed and the trimmed text stays in the input
            // box, so it can be sent again.
            if (ClientSession.SendPacket(packet))
            {
                MessagesOutput.SelectionFont = font;
                MessagesOutput.SelectionColor = Color.Blue;
                MessagesOutput.SelectedText = Environment.NewLine + Resources.YourMessageText + " (" + DateTime.Now.ToShortTimeString() + ")";

                MessagesOutput.SelectionColor = Color.Black;
                MessagesOutput.SelectedText = Environment.NewLine + message;

                MessagesOutput.SelectionStart = MessagesOutput.Text.Length;
                MessagesOutput.ScrollToCaret();

                MessagesInput.Text = string.Empty;
            }
            else
            {
                MessageBox.Show(Resources.UnableSendMessageText, Resources.ErrorText, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void MessagesInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The key press is dropped, so no newline is added to the multiline box.
                e.SuppressKeyPress = true;
                SendMessage(MessagesInput.Text);
            }
        }
    }
}
