/*
 * A fixed-size modal box, centred on its parent, that shows one message above an OK button;
 * clicking OK or pressing Enter closes it with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DigiOut
{
    /// <summary>
    /// The modal dialog that tells why the setup dialog can't close with OK: the message of the
    /// first row in error and an OK button.
    /// </summary>
    public class DOutCfgError : System.Windows.Forms.Form
    {
        private Label mMessage;
        private Button mOK;

        public DOutCfgError(string message)
        {
            this.InitializeComponent();
            // Set after InitializeComponent, because that call creates the label.
            this.mMessage.Text = message;

        }//End DOutCfgError(string)

        private void InitializeComponent()
        {
            this.mMessage = new System.Windows.Forms.Label();
            this.mOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mMessage
            // 
            this.mMessage.Location = new System.Drawing.Point(12, 12);
            this.mMessage.Name = "mMessage";
            this.mMessage.Size = new System.Drawing.Size(236, 32);
            this.mMessage.TabIndex = 1;
            // 
            // mOK
            // 
            this.mOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mOK.Location = new System.Drawing.Point(173, 50);
            this.mOK.Name = "mOK";
            this.mOK.Size = new System.Drawing.Size(75, 23);
            this.mOK.TabIndex = 0;
            this.mOK.Text = "OK";
            this.mOK.UseVisualStyleBackColor = true;
            // 
            // DOutCfgError
            // 
            this.AcceptButton = this.mOK;
            this.ClientSize = new System.Drawing.Size(260, 85);
            this.Controls.Add(this.mMessage);
            this.Controls.Add(this.mOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DOutCfgError";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Output Configurations";
            this.ResumeLayout(false);

        }//End InitializeComponent()
    }//End class DOutCfgError

}//End namespace
