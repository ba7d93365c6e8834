/*
 * A row control for the select window: a button holding a configuration's name and a label showing
 * a blank or a check image. The constructor stores the row index in Tag. Both the form's refresh
 * and the click handler read Tag back to ask the host for that configuration's bits. Clicking the
 * button sets the host outputs to those bits, and the parent form then recomputes every row's
 * check. As with the form, a failure in the constructor disposes the partly built control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DigiOut
{
    public partial class DOutSelectRow : System.Windows.Forms.UserControl
    {        
        private Button mConfiguration;
        private Label mState;
        /// <summary>
        /// Used only in ApplyConfiguration, to read and set the host's outputs.
        /// </summary>
        private unsafe ConfigurationCallback* mHost;
        private ImageList mCheckImages;
        private IContainer components;
        private ToolTip mTooltip;
        

        public unsafe DOutSelectRow(int row, int width, ConfigurationCallback* host, string configName)
        {
            this.mHost = host;
           
            int success = 0;

            try
            {
                // This call is required by the Windows Form Designer.
                this.InitializeComponent();
                this.Tag = row;


                this.mConfiguration.Text = configName;
                // Rows stack by index: with the designer height of 24, row 3 gets a Top of 72.
                this.Top = this.Height * row;
                this.Width = width;
                // Anchored left and right, so after taking its starting width the row widens with
                // the list.
                this.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

                success = 1;
            }
            finally
            {
                if (success == 0)
                    base.Dispose(true);
            }
        }


        public void ShowCheck([MarshalAs(UnmanagedType.U1)] bool @checked)
        {
            // Image 0 is the blank key and image 1 the checkmark in mCheckImages.
            int image = (@checked == true) ? 1 : 0;
            this.mState.ImageIndex = image;
        }

        /// <summary>
        /// Drives the outputs to this row's configuration; the window's checks follow at once.
        /// </summary>
        private unsafe void ApplyConfiguration(object sender, EventArgs e)
        {
            // The row must sit inside a DOutSelectForm for this cast to succeed.
            DOutSelectForm form = (DOutSelectForm)this.FindForm();

            mHost->SetOutputs(mHost->ConfigBits((int)this.Tag));
            // false keeps the existing rows and only updates their checks, so the row whose
            // handler is running is not disposed.
            form.RefreshOutputState(false);
        }

        public void SetName(string configName)
        {
            this.mConfiguration.Text = configName;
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
            System.ComponentModel.ComponentResourceManager resources = 
                new System.ComponentModel.ComponentResourceManager(typeof(DOutSelectRow));

            this.components = new System.ComponentModel.Container();
            this.mConfiguration = new System.Windows.Forms.Button();
            this.mState = new System.Windows.Forms.Label();
            this.mCheckImages = new System.Windows.Forms.ImageList(this.components);
            this.mTooltip = new System.Windows.Forms.ToolTip(this.components);


            this.SuspendLayout();

            // 
            // mConfiguration
            // 
            this.mConfiguration.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) 
                | AnchorStyles.Right);

            this.mConfiguration.AutoEllipsis = true;

            this.mConfiguration.Font = new System.Drawing.Font("Tahoma", 8.25F
                , System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mConfiguration.Location = new System.Drawing.Point(0, 0);
            this.mConfiguration.Margin = new System.Windows.Forms.Padding(0);

            this.mConfiguration.Name = "mConfiguration";
            this.mConfiguration.Size = new System.Drawing.Size(200, 22);

            this.mConfiguration.TabIndex = 0;
            this.mConfiguration.UseCompatibleTextRendering = true;

            this.mConfiguration.UseVisualStyleBackColor = true;
            this.mConfiguration.Click += new System.EventHandler(this.ApplyConfiguration);


            this.mState.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
            this.mState.ImageList = this.mCheckImages;
            this.mState.Location = new System.Drawing.Point(203, 3);
            this.mState.Margin = new System.Windows.Forms.Padding(0);
            this.mState.Name = "mState";
            this.mState.Size = new System.Drawing.Size(16, 16);
            this.mState.TabIndex = 1;

            // 
            // mCheckImages
            // 
            this.mCheckImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mCheckImages.ImageStream")));
            this.mCheckImages.TransparentColor = System.Drawing.Color.Transparent;
            this.mCheckImages.Images.SetKeyName(0, "Blank.png");
            this.mCheckImages.Images.SetKeyName(1, "Green Checkmark 16 n p.png");

            // 
            // DOutSelectRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mState);
            this.Controls.Add(this.mConfiguration);
            this.Name = "DOutSelectRow";
            this.Size = new System.Drawing.Size(222, 24);

            this.ResumeLayout(false);

        }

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
