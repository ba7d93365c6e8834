/*
 * Shows a small tool window with one button row for each configuration the host holds, and ticks
 * each row whose bits equal the outputs now set. The host pointer, message id and context given to
 * the constructor are kept for the form's lifetime. The context answers the host's message in
 * WndProc and tags each move, resize and close reported back to the host. The constructor hides
 * the form, builds the controls, fills the rows, then picks a minimum size by OS major version; if
 * any step throws, the finally block disposes the half-built form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DigiOut
{
    public partial class DOutSelectForm : System.Windows.Forms.Form
    {
        private Container components;
        /// <summary>
        /// Window message id that WndProc answers with mContext instead of passing it on.
        /// </summary>
        protected int mGetContextMsg;
        protected int mContext;
        /// <summary>
        /// Every host call in the form goes through this pointer, so it must stay valid for as long
        /// as the form can raise events.
        /// </summary>
        private unsafe ConfigurationCallback* mHost;
        private Panel mConfigList;
        /// <summary>
        /// Minimum sizes chosen in the constructor; a major version of 6 or above takes the larger
        /// one.
        /// </summary>
        private static Size kVistaMinSize = new Size(94, 60);
        private static Size kNonVistaMinSize = new Size(84, 52);


        public unsafe DOutSelectForm(ConfigurationCallback* host, int getContextMsg, int context)
        {
            // Set to 1 only after every step has run; if a step throws it stays 0 and the finally
            // block disposes the form.
            int success = 0;

            this.mGetContextMsg = getContextMsg;
            this.mContext = context;
            this.mHost = host;

            OperatingSystem os = null;

            try
            {
                this.Visible = false;

                this.InitializeComponent();
                // Must come after InitializeComponent, which creates mConfigList; true builds the
                // rows from scratch.
                this.RefreshOutputState(true);

                
                /* Use a larger minimum size on Vista and later. */

                
                os = System.Environment.OSVersion;

                if (os.Version.Major >= 6)  // Vista
                {                                                                                 
                    this.MinimumSize = kVistaMinSize;
                    success = 1;
                }
                else  // Windows 98, etc.
                {
                    this.MinimumSize = kNonVistaMinSize;
                    success = 1;
                }
            }
            finally
            {
                if (success == 0)
                    base.Dispose(true);
            }
        }

        /// 
        /// Clean up any resources being used.
        /// 
        private void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }


        // Required method for Designer support - do not modify 
        // the contents of this method with the code editor.
        //
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = null;

            resources = new System.ComponentModel.ComponentResourceManager(typeof(DOutSelectForm));
            this.mConfigList = new System.Windows.Forms.Panel();
            this.SuspendLayout();


            // 
            // mConfigList
            // 
            resources.ApplyResources(this.mConfigList, "mConfigList");
            this.mConfigList.Name = "mConfigList";
            // 
            // DOutSelectForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CausesValidation = false;
            this.Controls.Add(this.mConfigList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DOutSelectForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            FormClosed +=new FormClosedEventHandler(OnFormClosed);
            this.Move += new EventHandler(OnMoved);
            this.ResizeEnd += new System.EventHandler(OnSized);

            this.ResumeLayout(false);

        }

        private void OnClose(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// With rebuild, makes one row per saved configuration, row i for configuration i; either
        /// way each row shows its check when its configuration's bits equal the outputs now set.
        /// </summary>
        public unsafe void RefreshOutputState([MarshalAs(UnmanagedType.U1)] bool rebuild)
        {
            int i, count, outputs;
            DOutSelectRow row = null;

            if (rebuild)
            {
                // Disposing a control removes it from its parent's collection, so index 0 is the
                // next row until the list is empty.
                while (this.mConfigList.Controls.Count > 0)
                    this.mConfigList.Controls[0].Dispose();

                count = mHost->ConfigCount();
                for (i = 0; i < count; i++)
                {
                    // Each row is tagged with i and placed by its index, so with rows 24 high, row
                    // 2 starts at 48.
                    row = new DOutSelectRow(i, this.mConfigList.ClientSize.Width, mHost, mHost->ConfigName(i));
                    this.mConfigList.Controls.Add(row);
                }
            }

            // Read once so that every row is compared with the same value; with outputs 5, a row
            // whose bits are 5 shows its check and one whose bits are 4 does not.
            outputs = mHost->GetOutputs();
            foreach (Control ctrl in this.mConfigList.Controls)
            {
                row = (DOutSelectRow)ctrl;
                row.ShowCheck(mHost->ConfigBits((int)row.Tag) == outputs);
            }
        }

        /// <summary>
        /// Answers the host's context message with the context it gave.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // The reply goes in m.Result and the base handler is skipped for this message.
            if (m.Msg == this.mGetContextMsg)
            {
                m.Result = new IntPtr(this.mContext);
                return;
            }

            base.WndProc(ref m);
        }

        private unsafe void OnMoved(object sender, EventArgs e)
        {
            // Reports the whole window rectangle; it runs on each Move, and after a resize through
            // OnSized.
            mHost->SelectBoundsChanged(this.mContext, this.Left, this.Top, this.Width, this.Height);
        }

        private void OnSized(object sender, EventArgs e)
        {
            OnMoved(sender, e);
        }

        private unsafe void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            // Tells the host which context's window has closed.
            mHost->SelectClosed(this.mContext);
        }


        /// <summary>
        /// Disposes the designer container first; the finally block makes the base dispose run even
        /// if that throws.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }
}
