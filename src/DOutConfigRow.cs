using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace DigiOut
{
    /// <summary>
    /// This control holds the config name and any outputs that are on.
    /// </summary>
    public unsafe partial class DOutConfigRow: UserControl
    {
        private int mBits;
        private bool mOnToolbar;

        /// <summary>
        /// The row's place in the list sets Tag and Top, so rows stack with no gaps. A row with an
        /// empty name is the add row: it shows the Add image and hides its other controls.
        /// </summary>
        public DOutConfigRow(ConfigurationCallback* host, int index, int width, string configName, int bits, bool onToolbar)
        {
            int success = 0;

            this.mHost = host;
            this.mBits = bits;
            this.mOnToolbar = onToolbar;

            try
            {
                this.InitializeComponent();
                this.mConfigName.MaxLength = kCfgNameMaxSize;
                this.mConfigName.Text = configName;
                this.Tag = index;
                this.Top = this.Height * index;
                this.Width = width;
                this.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

                foreach (Control control in this.Controls)
                {
                    //only the bit buttons have a Tag: their bit number
                    if (control.Tag != null)
                        ShowBit((Button)control);
                }

                if (configName.Length == 0)
                {
                    this.mAddRemove.ImageIndex = 1;//ADD
                    ShowControls(false);
                }

                success = 1;
            }
            finally
            {
                if (success == 0)
                    base.Dispose(true);
            }

        }//End DOutConfigRow(ConfigurationCallback*,int,int,string,int,bool)

        /// <summary>
        /// For the caller to show/hide all the controls in this row
        /// </summary>
        /// <param name="show"></param>
        public void ShowControls(bool show)
        {
            // The add/remove button and the check label stay visible whatever value is passed.
            this.mConfigName.Visible = show;
            this.mBit7.Visible = show;
            this.mBit6.Visible = show;
            this.mBit5.Visible = show;
            this.mBit4.Visible = show;
            this.mBit3.Visible = show;
            this.mBit2.Visible = show;
            this.mBit1.Visible = show;
            this.mBit0.Visible = show;
            this.mApply.Visible = show;

        }//End ShowControls(boolean)

        public void SetNameFocus()
        {
            this.mConfigName.Focus();
            this.mConfigName.SelectAll();

        }//End SetNameFocus()



        ///<summary>
        /// For the caller to get the config name
        /// </summary>
        public string ConfigName()
        {
            return this.mConfigName.Text;
        }


        ///<summary>
        /// For the caller to get the output bits
        /// </summary>
        public int Bits()
        {
            return this.mBits;
        }

        ///<summary>
        /// For the caller to get the on-toolbar flag that the row was made with
        /// </summary>
        public bool OnToolbar()
        {
            return this.mOnToolbar;
        }

        ///<summary>
        /// For the caller to see if this is the trailing add row (its button shows the Add image)
        /// </summary>
        public bool IsAddRow()
        {
            return this.mAddRemove.ImageIndex == 1;
        }

        ///<summary>
        /// For the caller to enable/disable the check after an Apply button click
        /// </summary>
        public void ShowCheck(bool show)
        {
            int index;

            if (show)
            {
                index = 1;//GREEN CHECK
            }
            else
            {
                index = 0;//BLANK
            }

            // Index 1 is the green check and 0 is blank in the check image list.
            this.mShowCheck.ImageIndex = index;

        }//End ShowCheck(boolean)


        ///<summary>
        /// For the caller to see if the configuration has an error
        /// (a missing or duplicate config name).
        /// </summary>
        public bool HasError()
        {
            bool hasError;
            string msg;
            DOutSetupForm form = null;

            // Assumes the row sits in a panel whose parent is the setup form; any other nesting
            // makes this cast fail.
            form = (DOutSetupForm)(this.Parent.Parent);

            //if add/deletebutton image is Add, then no error
            if (this.mAddRemove.ImageIndex == 1)
            {
                hasError = false;
            }
            else
            {
                // An empty string from the error provider means no error was set on the name box.
                msg = form.mErrorProvider.GetError(this.mConfigName);

                // The row whose add/remove button shows the Add image is never reported as having
                // an error, even with an empty title.
                if (msg == "")
                {
                    hasError = false;
                }
                else
                {
                    hasError = true;
                }
            }

            return hasError;

        }//End HasError()

        ///<summary>
        /// For the caller to get the error message (if any) for a config row
        /// </summary>
        public string GetError()
        {
            DOutSetupForm form = null;

            form = (DOutSetupForm)(this.Parent.Parent);

            return form.mErrorProvider.GetError(this.mConfigName);


        }//End GetError()

        private void DisposeComponents()
        {
            if (this.components != null)
            {
                components.Dispose();
            }//End If

        }//End DisposeComponents()


        internal void ConfigNameEdited(object sender, System.EventArgs e)
        {
            DOutConfigRow control;
            string configName;
            DOutSetupForm setupForm;
            Hashtable names;
            System.Collections.IEnumerator enumerator;
            Control conflict;
            Panel panel = null;

            // TextChanged can fire while the row has no parent, and the casts below need Parent
            // and Parent.Parent, so the check returns early.
            if (this.Parent == null)
            {
                return;//we are being deleted perhaps
            }//End If

            //don't show the check yet    
            ShowCheck(false);

            //get an indenumerator over the "owning" panel's controls
            panel = (Panel)(this.Parent);
            enumerator = panel.Controls.GetEnumerator();

            //create a hashtable to not allow duplicate names
            names = new Hashtable();

            //get the top form
            setupForm = (DOutSetupForm)(this.Parent.Parent);

            //go over all the config rows
            while (enumerator.MoveNext() == true)
            {
                // Every control in the parent panel is cast to a config row, so the panel must
                // hold only DOutConfigRow controls or the cast throws.
                control = (DOutConfigRow)(enumerator.Current);

                configName = control.mConfigName.Text.ToLower();

                if (String.IsNullOrEmpty(configName) == true)
                {
                    setupForm.mErrorProvider.SetError(control.mConfigName, "Type a configuration title");
                    continue;
                }//End If

                // Names are lowercased before lookup, so titles differing only in letter case
                // count as duplicates. Both the current row and the first row that used the name
                // get the error.
                if (names.ContainsKey(configName) == true)
                {
                    setupForm.mErrorProvider.SetError(control.mConfigName, "Duplicate configuration title");

                    conflict = (Control)(names[configName]);

                    setupForm.mErrorProvider.SetError(conflict, "Duplicate configuration title");
                    continue;
                }//End If

                // Clearing the error here matters because each edit rechecks all rows; a row fixed
                // by another row's edit only loses its old error on this pass.
                setupForm.mErrorProvider.SetError(control.mConfigName, "");
                names[configName] = control.mConfigName;

            }//End While



        }//End ConfigNameEdited(object,EventArgs)

        /// <summary>
        /// Shows a bit button's image from the row's bits: 2 (green) when its bit is on, 1 (grey)
        /// when off.
        /// </summary>
        private void ShowBit(Button button)
        {
            int bit = Convert.ToInt32(button.Tag);

            button.ImageIndex = ((this.mBits >> bit) & 1) + 1;

        }//End ShowBit(Button)

        private void CycleBit(object sender, System.EventArgs e)
        {
            Button button = (Button)sender;

            this.mBits ^= 1 << Convert.ToInt32(button.Tag);
            ShowBit(button);

            //the bits no longer match what was applied
            ShowCheck(false);

        }//End CycleBit(object,EventArgs)

        private void ApplyConfig(object sender, System.EventArgs e)
        {
            DOutSetupForm form = (DOutSetupForm)(this.Parent.Parent);

            mHost->SetOutputs(this.mBits);
            form.RefreshOutputState();

        }//End ApplyConfig(object,EventArgs)

        /// <summary>
        /// Add turns the add row into an ordinary row and appends a new add row; Remove takes this
        /// row out and moves the rows under it up. Either way the titles are checked again.
        /// </summary>
        private void AddRemove(object sender, System.EventArgs e)
        {
            DOutSetupForm form = (DOutSetupForm)(this.Parent.Parent);
            Panel panel = (Panel)(this.Parent);
            int index = (int)this.Tag;

            if (IsAddRow() == true)
            {
                this.mAddRemove.ImageIndex = 0;//REMOVE
                ShowControls(true);
                form.AddRow(panel.Controls.Count, "", 0, false);
                SetNameFocus();
            }
            else
            {
                panel.Controls.Remove(this);
                this.Dispose();

                foreach (Control control in panel.Controls)
                {
                    if ((int)control.Tag > index)
                    {
                        control.Tag = (int)control.Tag - 1;
                        control.Top -= control.Height;
                    }
                }
            }

            form.CheckNameConflicts();

        }//End AddRemove(object,EventArgs)

        private void OnLoad(object sender, System.EventArgs e)
        {
            this.mConfigName.Focus();
            this.mConfigName.SelectAll();

            //enable tabbing for the new row
            if (this.mAddRemove.ImageIndex == 1)
            {
                // Only the row showing the Add image turns on tabbing to that button when it
                // loads.
                this.mAddRemove.TabStop = true;//Enable tabbing TO the add/delete button

            }//End If

        }//End OnLoad(object,EventArgs)

        #region ConfigName Tabbing
        private void mConfigName_Enter(object sender, System.EventArgs e)
        {

            // Selecting all text on entry means typing replaces the whole title.
            this.mConfigName.SelectAll();

        }//End mConfigName_Enter(object,EventArgs)

        private void mConfigName_Leave(object sender, System.EventArgs e)
        {
            //enable tabbing to the add/remove button
            this.mAddRemove.TabStop = true;

        }//End mConfigName_Leave(object,EventArgs)
        #endregion

        #region Tooltip-like mouse events
        private void mBit_MouseEnter(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Button button = null;

            button = (Button)sender;

            // This gives the bit buttons a hover border, since flat buttons otherwise draw without
            // one; leaving sets it back to zero.
            button.FlatAppearance.BorderSize = 1;

        }//End mBit_MouseEnter(object, EventArgs)

        private void mBit_MouseLeave(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Button button = null;

            button = (Button)sender;

            button.FlatAppearance.BorderSize = 0;

        }//End mBit_MouseLeave(object, EventArgs)

        #endregion

        protected override void Dispose(System.Boolean disposing)
        {
            if (disposing)
            {
                try
                {
                    // The image lists are owned by the components container, so disposing it frees
                    // them.
                    DisposeComponents();

                }//End try
                finally
                {
                    // The base dispose runs in finally, so it still happens if disposing the
                    // components throws.
                    base.Dispose(true);

                }//End try-finally
            }
            else
            {
                base.Dispose(false);

            }//End If-else

        }//End Dispose(bool)

        private static int kCfgNameMaxSize = 32;
    }//End class DOutConfigRow

}//End namespace
