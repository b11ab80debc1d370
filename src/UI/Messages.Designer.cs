namespace TalsaRix.UI
{
    partial class Messages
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
            this.messagesStatus = new System.Windows.Forms.StatusStrip();
            this.MessagesOutput = new System.Windows.Forms.RichTextBox();
            this.MessagesInput = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // messagesStatus
            // 
            this.messagesStatus.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.messagesStatus.Location = new System.Drawing.Point(0, 351);
            this.messagesStatus.Name = "messagesStatus";
            this.messagesStatus.Size = new System.Drawing.Size(724, 24);
            this.messagesStatus.TabIndex = 0;
            this.messagesStatus.Text = "statusStrip1";
            // 
            // MessagesOutput
            // 
            this.MessagesOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MessagesOutput.Location = new System.Drawing.Point(12, 12);
            this.MessagesOutput.Name = "MessagesOutput";
            this.MessagesOutput.Size = new System.Drawing.Size(700, 262);
            this.MessagesOutput.TabIndex = 1;
            this.MessagesOutput.Text = "";
            // 
            // MessagesInput
            // 
            this.MessagesInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MessagesInput.Location = new System.Drawing.Point(12, 280);
            this.MessagesInput.Multiline = true;
            this.MessagesInput.Name = "MessagesInput";
            this.MessagesInput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.MessagesInput.Size = new System.Drawing.Size(700, 66);
            this.MessagesInput.TabIndex = 2;
            this.MessagesInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MessagesInput_KeyDown);
            // 
            // Messages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(724, 375);
            this.Controls.Add(this.MessagesInput);
            this.Controls.Add(this.MessagesOutput);
            this.Controls.Add(this.messagesStatus);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Messages";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Messages";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.StatusStrip messagesStatus;
        private System.Windows.Forms.RichTextBox MessagesOutput;
        private System.Windows.Forms.TextBox MessagesInput;
        #endregion
    }
}
