namespace TalsaRix
{
    partial class SignUp
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SignUp));
            this.HostNameInput = new System.Windows.Forms.TextBox();
            this.HostPasswordInput = new System.Windows.Forms.TextBox();
            this.SignUpButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.computerNameLabel = new System.Windows.Forms.Label();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.confirmPasswordLabel = new System.Windows.Forms.Label();
            this.HostPasswordConfirmInput = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // HostNameInput
            // 
            resources.ApplyResources(this.HostNameInput, "HostNameInput");
            this.HostNameInput.Name = "HostNameInput";
            // 
            // HostPasswordInput
            // 
            resources.ApplyResources(this.HostPasswordInput, "HostPasswordInput");
            this.HostPasswordInput.Name = "HostPasswordInput";
            // 
            // SignUpButton
            // 
            resources.ApplyResources(this.SignUpButton, "SignUpButton");
            this.SignUpButton.Name = "SignUpButton";
            this.SignUpButton.UseVisualStyleBackColor = true;
            this.SignUpButton.Click += new System.EventHandler(this.SignUpButton_Click);
            // 
            // CancelButton
            // 
            resources.ApplyResources(this.CancelButton, "CancelButton");
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // computerNameLabel
            // 
            resources.ApplyResources(this.computerNameLabel, "computerNameLabel");
            this.computerNameLabel.Name = "computerNameLabel";
            // 
            // passwordLabel
            // 
            resources.ApplyResources(this.passwordLabel, "passwordLabel");
            this.passwordLabel.Name = "passwordLabel";
            // 
            // confirmPasswordLabel
            // 
            resources.ApplyResources(this.confirmPasswordLabel, "confirmPasswordLabel");
            this.confirmPasswordLabel.Name = "confirmPasswordLabel";
            // 
            // HostPasswordConfirmInput
            // 
            resources.ApplyResources(this.HostPasswordConfirmInput, "HostPasswordConfirmInput");
            this.HostPasswordConfirmInput.Name = "HostPasswordConfirmInput";
            // 
            // SignUp
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.confirmPasswordLabel);
            this.Controls.Add(this.HostPasswordConfirmInput);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.computerNameLabel);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.SignUpButton);
            this.Controls.Add(this.HostPasswordInput);
            this.Controls.Add(this.HostNameInput);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SignUp";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.SignUp_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox HostNameInput;
        private System.Windows.Forms.TextBox HostPasswordInput;
        private System.Windows.Forms.Button SignUpButton;
        private new System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Label computerNameLabel;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.Label confirmPasswordLabel;
        private System.Windows.Forms.TextBox HostPasswordConfirmInput;
    }
}
