/*
 * Registers a new host by checking the name and password typed into the form's boxes, then passing
 * them to a HostSignUpSession built from the given settings. The session answers through events
 * that are hooked up when the form loads. Error code 63 and inform code 63 are handled as
 * already-registered and as success; any other code is shown raw. On success the form shows a
 * notice, passes the name and password to the optional callback and closes itself.
 */
using System;
using System.Windows.Forms;
using TalsaRix.UI;
using CoreLib;
using CoreLib.Sessions;
using CoreLib.Utils;

namespace TalsaRix
{
    public partial class SignUp : Form
    {
        /// <summary>
        /// Receives the host name and password exactly as they stand in the text boxes when
        /// registration succeeds.
        /// </summary>
        public delegate void RegistrationSuccessfullyCallback(string hostName, string password);
        /// <summary>
        /// Lets RegistrationSuccessfully be queued onto the UI thread through Invoke.
        /// </summary>
        private delegate void RegistrationSuccessfullyHandler();
        /// <summary>
        /// Minimum lengths in characters, checked before the matching regex is tried.
        /// </summary>
        private const int MIN_HOST_NAME = 3;
        private const int MIN_HOST_PASSWORD = 8;

        private HostSignUpSession signUpSession;
        private ApplicationSettings settings;
        private RegistrationSuccessfullyCallback successCallback;

        /// <summary>
        /// The callback may be null, in which case success only shows the notice and closes the
        /// form. Session events are not subscribed until Load, so no reply is handled before then.
        /// </summary>
        public SignUp(ApplicationSettings applicationSettings, RegistrationSuccessfullyCallback callback = null)
        {
            this.successCallback = callback;
            settings = applicationSettings;
            signUpSession = new HostSignUpSession(settings);
            InitializeComponent();
        }

        private void SignUp_Load(object sender, EventArgs e)
        {
            signUpSession.OnUnableToConnectEvent += () =>
            {
                MessageBox.Show(Resources.UnableToConnectText, Resources.ErrorText, MessageBoxButtons.OK, MessageBoxIcon.Error);
            };

            signUpSession.OnErrorEvent += (int errorCode) =>
            {
                // Code 63 gets the already-registered warning and stops there; any other code, for
                // example 12, is shown as "Error code:12".
                if (errorCode == 63)
                {
                    MessageBox.Show(Resources.HostAlreadyRegisteredText, Resources.ErrorText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                MessageBox.Show(string.Format("Error code:{0}", errorCode), Resources.ErrorText, MessageBoxButtons.OK, MessageBoxIcon.Error);
            };

            signUpSession.OnInformEvent += (int informCode) =>
            {
                // Inform code 63 is the success path; any other code, for example 5, is shown as
                // "Inform code:5".
                if (informCode == 63)
                {
                    RegistrationSuccessfully();
                    return;
                }

                MessageBox.Show(string.Format("Inform code:{0}", informCode), Resources.InformText, MessageBoxButtons.OK, MessageBoxIcon.Information);
            };
        }

        /// <summary>
        /// Can be reached from the session's thread. If so, it calls itself again through Invoke on
        /// the UI thread and returns, so the notice, the text box reads and Close all run on the UI
        /// thread.
        /// </summary>
        private void RegistrationSuccessfully()
        {
            if (InvokeRequired)
            {
                Invoke(new RegistrationSuccessfullyHandler(RegistrationSuccessfully));
                return;
            }

            MessageBox.Show(Resources.HostRegistrationSuccessText, Resources.InformText, MessageBoxButtons.OK, MessageBoxIcon.Information);

            if (successCallback != null)
            {
                // The boxes are read at success time, so the callback gets whatever they hold now.
                successCallback.Invoke(HostNameInput.Text, HostPasswordInput.Text);
            }

            this.Close();
        }

        /// <summary>
        /// Checks run in this order and stop at the first failure with a warning: name length, name
        /// pattern, password length, password pattern, confirmation match. For example, a
        /// 2-character name is rejected before the regex runs.
        /// </summary>
        private void SignUpButton_Click(object sender, EventArgs e)
        {
            if (HostNameInput.Text.Length < MIN_HOST_NAME)
            {
                MessageBox.Show(Resources.HostNameIsShortText, Resources.ErrorText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (!RegexValidator.HostNameValidator.IsMatch(HostNameInput.Text))
            {
                MessageBox.Show(Resources.InvalidHostNameText, Resources.ErrorText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (HostPasswordInput.Text.Length < MIN_HOST_PASSWORD)
            {
                MessageBox.Show(Resources.HostPasswordIsShortText, Resources.ErrorText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (!RegexValidator.HostPasswordValidator.IsMatch(HostPasswordInput.Text))
            {
                MessageBox.Show(Resources.InvalidHostPasswordText, Resources.ErrorText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (HostPasswordInput.Text != HostPasswordConfirmInput.Text)
            {
                MessageBox.Show(Resources.PasswordsNotMatchText, Resources.ErrorText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The outcome does not come back from this call; it arrives later through the session
            // events hooked up in Load.
            signUpSession.SignUpHost(HostNameInput.Text, HostPasswordInput.Text);
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Closes without calling the success callback.
            this.Close();
        }
    }
}
