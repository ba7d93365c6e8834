/*
 * A setup dialog that lists configuration rows under a header of eight output lights and writes
 * the edited list back to the host when closed with OK. Construction runs in a set order.
 * InitializeComponent builds the controls, SetTransparency clears their backgrounds, SetupControls
 * swaps the two placeholder panels for the header bar and list, and SetPanelBorderColor picks the
 * colour that FormPaint outlines them with. Rows arrive through AddRow, and RefreshOutputState
 * lights each heading bit and ticks the matching rows. OnClosing holds the dialog open on the
 * first row that reports an error; otherwise it replaces the host's configurations with the rows
 * in list order.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Runtime.InteropServices;


namespace DigiOut
{
    public partial class DOutSetupForm : System.Windows.Forms.Form
    {
        private IContainer components;
        private ImageList mBitLblImages;
        private Label mBitsLabel1;
        private Label mBitsLabel2;
        private Label mBitsLabel3;
        private Label mBitsLabel4;
        private Label mBitsLabel5;
        private Label mBitsLabel6;
        private Label mBitsLabel7;
        private Label mBitsLabel8;
        /// <summary>
        /// mHeaderPH and mListPH are designer placeholders; SetupControls copies their layout onto
        /// mHeaderBar and mCfgList and hides them.
        /// </summary>
        private Panel mHeaderPH;
        private Panel mHeadingCtrls;
        private Panel mListPH;
        private ConfigListHeader mHeaderBar;
        private ConfigListPanel mCfgList;
        private unsafe ConfigurationCallback* mHost;
        private ToolTip mToolTip;
        /// <summary>
        /// Set by SetPanelBorderColor and read by FormPaint.
        /// </summary>
        private Color mPanelBorderCol;
        public ErrorProvider mErrorProvider;
        private Button Help;


        public unsafe DOutSetupForm(ConfigurationCallback* host)
        {
            mHost = host;
            int success = 0;
            try
            {
                this.InitializeComponent();
                this.SetTransparency();
                this.SetupControls();
                this.SetPanelBorderColor();
                
                success = 1;
            }
            finally
            {
                if (success == 0)
                    base.Dispose(true);
            }
        }

        public unsafe void AddRow(int index, string configName, int bits, [MarshalAs(UnmanagedType.U1)] bool onToolbar)
        {
            DOutConfigRow row = null;

            row = new DOutConfigRow(mHost, index, mCfgList.Width, configName, bits, onToolbar);

            mCfgList.Controls.Add(row);
            // Top counts from the scrolled list's visible origin, so a scrolled list moves the row by its offset.
            row.Top += mCfgList.AutoScrollPosition.Y;

            // Only a row given a name takes focus; a row added with an empty name leaves the focus
            // where it is.
            if (configName.Length > 0)
            {
                row.SetNameFocus();
            }
        }

        /// <summary>
        /// Flags every empty and every duplicate title. It runs the check that editing a title
        /// runs, from the last row: that is the add row, whose check never shows.
        /// </summary>
        public void CheckNameConflicts()
        {
            DOutConfigRow row = null;

            if (this.mCfgList.Controls.Count == 0)
                return;

            row = (DOutConfigRow)this.mCfgList.Controls[this.mCfgList.Controls.Count - 1];
            row.ConfigNameEdited(row, EventArgs.Empty);
        }

        /// <summary>
        /// Shows the outputs now set: heading label N+1 shows image N when bit N is off and 8+N
        /// when it is on, and each row but the add row shows its check when its bits match.
        /// </summary>
        public unsafe void RefreshOutputState()
        {
            int i, outputs;
            Label label = null;
            DOutConfigRow row = null;

            outputs = mHost->GetOutputs();

            // Controls 0 to 7 of the heading panel are mBitsLabel1 to mBitsLabel8, in the order
            // they were added; label1 is index 8 and is not touched. With outputs 5 (bits 0 and 2
            // on), the images are 8, 1, 10, 3, 4, 5, 6, 7.
            for (i = 0; i < 8; i++)
            {
                label = (Label)this.mHeadingCtrls.Controls[i];
                label.ImageIndex = ((outputs >> i) & 1) == 0 ? i : 8 + i;
            }

            foreach (Control ctrl in this.mCfgList.Controls)
            {
                row = (DOutConfigRow)ctrl;
                row.ShowCheck(row.IsAddRow() == false && row.Bits() == outputs);
            }
        }

        protected void DoFixHeaderSize()
        {
            int rowWidth, headerWidth;


            rowWidth = mCfgList.ClientSize.Width;
            headerWidth = mHeaderBar.ClientSize.Width;

            // Takes the smaller width, so the heading stays within the list's client area; for
            // example, a list of 283 and a header of 300 give 283 - 78 = 205.
            if (rowWidth >= headerWidth)
                rowWidth = headerWidth;

            mHeadingCtrls.Width = rowWidth - 78;
        }


        protected void SetTransparency()
        {
            int i;
            Label label = null;

            if (this.HasChildren == false)
                return;

            // This runs before SetupControls, so the header bar and list added later are not made
            // transparent here.
            foreach (Control control in this.Controls)
            {
                if (control != null)
                    control.BackColor = Color.Transparent;
            }

            // Drops the single borders that the designer gives the eight bit labels.
            for (i = 0; i < 8; i++)
            {
                label = (Label)this.mHeadingCtrls.Controls[i];
                if (label != null)
                    label.BorderStyle = BorderStyle.None;
            }
        }

        protected void SetupControls()
        {
            mHeaderBar = new ConfigListHeader();
            mHeaderBar.Location = this.mHeaderPH.Location;
            mHeaderBar.Anchor = this.mHeaderPH.Anchor;
            mHeaderBar.Size = this.mHeaderPH.Size;
            mHeaderBar.ResumeLayout(false);
            // A control has only one parent, so adding mHeadingCtrls here moves it out of the
            // placeholder that is hidden below.
            mHeaderBar.Controls.Add(this.mHeadingCtrls);
            this.Controls.Add(this.mHeaderBar);
            this.mHeaderPH.Visible = false;

            this.mCfgList = new ConfigListPanel();
            this.mCfgList.Location = this.mListPH.Location;
            this.mCfgList.Size = this.mListPH.Size;
            this.mCfgList.TabIndex = this.mListPH.TabIndex;
            this.mCfgList.Anchor = this.mListPH.Anchor;
            this.mCfgList.TabStop = this.mListPH.TabStop;
            this.mCfgList.AutoScroll = this.mListPH.AutoScroll;
            this.mCfgList.ResumeLayout(false);
            // The list's client width changes when its scrollbar appears or goes, so the heading
            // is resized then as well as on a form resize.
            this.mCfgList.ClientSizeChanged += new EventHandler(FixHeaderSize); 
            this.Controls.Add(this.mCfgList);

            this.mListPH.Visible = false;
        }


        protected void SetPanelBorderColor()
        {
            VisualStyleRenderer renderer = null;

            // VisualStyleRenderer can only be built while visual styles are active, hence the gray
            // fallback.
            if (Application.RenderWithVisualStyles )
            {   // Get the color for the panel border used by Windows
                renderer = new VisualStyleRenderer(VisualStyleElement.TextBox.TextEdit.Normal);
                mPanelBorderCol = renderer.GetColor(ColorProperty.BorderColor);
            }
            else
            {   // use a similar color when not using XP visual style
                mPanelBorderCol = Color.FromKnownColor(KnownColor.Gray);
            }
        }

        // Required method for Designer support - do not modify 
        // the contents of this method with the code editor.
        //
        public void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = null;
            System.Windows.Forms.Button btnOk;
            System.Windows.Forms.Button btnCancel;
            System.Windows.Forms.Label label1;

            this.components = new System.ComponentModel.Container();
            resources = new System.ComponentModel.ComponentResourceManager(typeof(DOutSetupForm));

            btnOk = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            this.Help = new System.Windows.Forms.Button();
            this.mBitLblImages = new System.Windows.Forms.ImageList(this.components);

            this.mErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);

            this.mHeaderPH = new System.Windows.Forms.Panel();
            this.mHeadingCtrls = new System.Windows.Forms.Panel();
            this.mBitsLabel1 = new System.Windows.Forms.Label();
            this.mBitsLabel2 = new System.Windows.Forms.Label();
            this.mBitsLabel3 = new System.Windows.Forms.Label();
            this.mBitsLabel4 = new System.Windows.Forms.Label();
            this.mBitsLabel5 = new System.Windows.Forms.Label();
            this.mBitsLabel6 = new System.Windows.Forms.Label();
            this.mBitsLabel7 = new System.Windows.Forms.Label();
            this.mBitsLabel8 = new System.Windows.Forms.Label();
            this.mListPH = new System.Windows.Forms.Panel();
            this.mToolTip = new System.Windows.Forms.ToolTip(this.components);

            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            this.mHeaderPH.SuspendLayout();
            this.mHeadingCtrls.SuspendLayout();
            this.SuspendLayout();

            // 
            // btnOk
            // 
            btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(btnOk, "OK");
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.Name = "OK";
            btnOk.UseVisualStyleBackColor = true;

            // 
            // btnCancel
            // 
            btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(btnCancel, "Cancel");
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Name = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;

            // 
            // label1
            // 
            resources.ApplyResources(label1, "mConfigLabel");
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Name = "mConfigLabel";

            // 
            // Help
            // 
            this.Help.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.Help, "Help");
            this.Help.CausesValidation = false;
            this.Help.Name = "Help";
            this.mToolTip.SetToolTip(this.Help, resources.GetString("Help.ToolTip"));
            this.Help.UseVisualStyleBackColor = true;
            this.Help.Click += new System.EventHandler(this.ShowHelp);

            // 
            // mBitLblImages
            // 
            this.mBitLblImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mBitLblImages.ImageStream")));
            this.mBitLblImages.TransparentColor = System.Drawing.Color.Transparent;
            this.mBitLblImages.Images.SetKeyName(0, "bullet_greyR1.png");
            this.mBitLblImages.Images.SetKeyName(1, "bullet_greyR2.png");
            this.mBitLblImages.Images.SetKeyName(2, "bullet_greyR3.png");
            this.mBitLblImages.Images.SetKeyName(3, "bullet_greyR4.png");
            this.mBitLblImages.Images.SetKeyName(4, "bullet_greyR5.png");
            this.mBitLblImages.Images.SetKeyName(5, "bullet_greyR6.png");
            this.mBitLblImages.Images.SetKeyName(6, "bullet_greyR7.png");
            this.mBitLblImages.Images.SetKeyName(7, "bullet_greyR8.png");
            this.mBitLblImages.Images.SetKeyName(8, "bullet_greenR1.png");
            this.mBitLblImages.Images.SetKeyName(9, "bullet_greenR2.png");
            this.mBitLblImages.Images.SetKeyName(10, "bullet_greenR3.png");
            this.mBitLblImages.Images.SetKeyName(11, "bullet_greenR4.png");
            this.mBitLblImages.Images.SetKeyName(12, "bullet_greenR5.png");
            this.mBitLblImages.Images.SetKeyName(13, "bullet_greenR6.png");
            this.mBitLblImages.Images.SetKeyName(14, "bullet_greenR7.png");
            this.mBitLblImages.Images.SetKeyName(15, "bullet_greenR8.png");
            this.mBitLblImages.Images.SetKeyName(16, "bullet_greyR.png");
            this.mBitLblImages.Images.SetKeyName(17, "bullet_greenR.png");

            // 
            // ErrorProvider
            // 
            this.mErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.mErrorProvider.ContainerControl = this;
            resources.ApplyResources(this.mErrorProvider, "mErrorProvider");

            // 
            // mHeaderPH
            // 
            resources.ApplyResources(this.mHeaderPH, "mHeaderPH");
            this.mHeaderPH.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.mHeaderPH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mHeaderPH.Controls.Add(this.mHeadingCtrls);
            this.mHeaderPH.Name = "mHeaderPH";

            // 
            // mHeadingCtrls
            // 
            this.mHeadingCtrls.BackColor = System.Drawing.Color.Transparent;
            this.mHeadingCtrls.Controls.Add(this.mBitsLabel1);
            this.mHeadingCtrls.Controls.Add(this.mBitsLabel2);
            this.mHeadingCtrls.Controls.Add(this.mBitsLabel3);
            this.mHeadingCtrls.Controls.Add(this.mBitsLabel4);
            this.mHeadingCtrls.Controls.Add(this.mBitsLabel5);
            this.mHeadingCtrls.Controls.Add(this.mBitsLabel6);
            this.mHeadingCtrls.Controls.Add(this.mBitsLabel7);
            this.mHeadingCtrls.Controls.Add(this.mBitsLabel8);
            this.mHeadingCtrls.Controls.Add(label1);
            resources.ApplyResources(this.mHeadingCtrls, "mHeadingCtrls");
            this.mHeadingCtrls.Name = "mHeadingCtrls";

            // 
            // mBitsLabel1
            // 
            resources.ApplyResources(this.mBitsLabel1, "mBitsLabel1");
            this.mBitsLabel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mBitsLabel1.ImageList = this.mBitLblImages;
            this.mBitsLabel1.Name = "mBitsLabel1";

            // 
            // mBitsLabel2
            // 
            resources.ApplyResources(this.mBitsLabel2, "mBitsLabel2");
            this.mBitsLabel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mBitsLabel2.ImageList = this.mBitLblImages;
            this.mBitsLabel2.Name = "mBitsLabel2";

            // 
            // mBitsLabel3
            // 
            resources.ApplyResources(this.mBitsLabel3, "mBitsLabel3");
            this.mBitsLabel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mBitsLabel3.ImageList = this.mBitLblImages;
            this.mBitsLabel3.Name = "mBitsLabel3";

            // 
            // mBitsLabel4
            // 
            resources.ApplyResources(this.mBitsLabel4, "mBitsLabel4");
            this.mBitsLabel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mBitsLabel4.ImageList = this.mBitLblImages;
            this.mBitsLabel4.Name = "mBitsLabel4";

            // 
            // mBitsLabel5
            // 
            resources.ApplyResources(this.mBitsLabel5, "mBitsLabel5");
            this.mBitsLabel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mBitsLabel5.ImageList = this.mBitLblImages;
            this.mBitsLabel5.Name = "mBitsLabel5";

            // 
            // mBitsLabel6
            // 
            resources.ApplyResources(this.mBitsLabel6, "mBitsLabel6");
            this.mBitsLabel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mBitsLabel6.ImageList = this.mBitLblImages;
            this.mBitsLabel6.Name = "mBitsLabel6";

            // 
            // mBitsLabel7
            // 
            resources.ApplyResources(this.mBitsLabel7, "mBitsLabel7");
            this.mBitsLabel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mBitsLabel7.ImageList = this.mBitLblImages;
            this.mBitsLabel7.Name = "mBitsLabel7";

            // 
            // mBitsLabel8
            // 
            resources.ApplyResources(this.mBitsLabel8, "mBitsLabel8");
            this.mBitsLabel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mBitsLabel8.ImageList = this.mBitLblImages;
            this.mBitsLabel8.Name = "mBitsLabel8";

            // 
            // mListPH
            // 
            resources.ApplyResources(this.mListPH, "mListPH");
            this.mListPH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mListPH.Name = "mListPH";
            this.mListPH.TabStop = true;

            // 
            // DOutSetupForm
            // 
            this.AcceptButton = btnOk;
            resources.ApplyResources(this, "$this");
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.CancelButton = btnCancel;
            this.CausesValidation = false;
            this.Controls.Add(this.mHeaderPH);
            this.Controls.Add(this.mListPH);
            this.Controls.Add(this.Help);
            this.Controls.Add(btnOk);
            this.Controls.Add(btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DOutSetupForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormPaint);
            this.Shown += new System.EventHandler(this.DoShown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.Resize += new System.EventHandler(this.FixHeaderSize);
            this.Load += new System.EventHandler(this.FormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            this.mHeaderPH.ResumeLayout(false);
            this.mHeadingCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void FixHeaderSize(object sender, EventArgs e)
        {
            DoFixHeaderSize();
        }

        private void DoShown(object sender, EventArgs e)
        {   /* Hack to get set the size correctly */
            DoFixHeaderSize();
        }

        private unsafe void OnClosing(object sender, FormClosingEventArgs e)
        {
            DOutConfigRow row = null;
            DOutCfgError errForm = null;

            // Any result but OK discards the edits: nothing is checked and nothing is sent to the
            // host.
            if (this.DialogResult != System.Windows.Forms.DialogResult.OK)
                return;

            // Only the first row with an error is shown; cancelling the close keeps the dialog
            // open so it can be corrected.
            foreach (Control ctrl in this.mCfgList.Controls)
            {
                row = (DOutConfigRow)ctrl;
                if (row.HasError() == true)
                {
                    using (errForm = new DOutCfgError(row.GetError()))
                    {
                        errForm.ShowDialog();
                        e.Cancel = true;
                    }
                    break;
                }
            }

            if (e.Cancel == true)
                return;

            // Hand the list back to the host; the add row is not a configuration.
            mHost->ClearConfigs();
            foreach (Control ctrl in this.mCfgList.Controls)
            {
                row = (DOutConfigRow)ctrl;
                if (row.IsAddRow() == false)
                    mHost->AddConfig(row.ConfigName(), row.Bits(), row.OnToolbar());
            }
        }

        private unsafe void ShowHelp(object sender, EventArgs e)
        {
            mHost->ShowHelp();
        }

        private void FormPaint(object sender, PaintEventArgs e)
        {
            Pen p = null;
            Graphics g = null;
            Rectangle rect;
            Rectangle headerRect;
            Rectangle listRect;

            listRect = this.mCfgList.Bounds;
            headerRect = this.mHeaderBar.Bounds;

            // Starts one pixel above and left of the header and spans its height plus the list's,
            // so one rectangle frames both. A header at (10, 40), 300 by 24, over a list 200 high
            // gives (9, 39), 301 by 224.
            rect = new Rectangle(headerRect.Left - 1, headerRect.Top - 1, headerRect.Width + 1, headerRect.Height + listRect.Height);
            
            p = new Pen(this.mPanelBorderCol);
            p.Width = 1.0F;
            g = this.CreateGraphics();

            g.DrawRectangle(p, rect);
            g.Dispose();
            p.Dispose();
        }

        private void FormLoad(object sender, EventArgs e)
        {
            // Rows added before the form loads get their checks, and the heading its lights,
            // before the dialog first shows.
            RefreshOutputState();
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

        /// <summary>
        /// Disposes the container holding the image list, error provider and tooltip first; the
        /// finally block makes the base dispose run even if that throws.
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

    /// <summary>
    /// The header bar that SetupControls puts in place of mHeaderPH; it holds the heading panel.
    /// </summary>
    public class ConfigListHeader : Panel
    {
    }

    /// <summary>
    /// The list that SetupControls puts in place of mListPH; it holds only DOutConfigRow rows.
    /// </summary>
    public class ConfigListPanel : Panel
    {
    }

}
