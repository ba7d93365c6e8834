namespace DigiOut
{
    partial class DOutConfigRow
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button mAddRemove;
        private System.Windows.Forms.TextBox mConfigName;
        private System.Windows.Forms.Button mBit7;
        private System.Windows.Forms.Button mBit6;
        private System.Windows.Forms.Button mBit5;
        private System.Windows.Forms.Button mBit4;
        private System.Windows.Forms.Button mBit3;
        private System.Windows.Forms.Button mBit2;
        private System.Windows.Forms.Button mBit1;
        private System.Windows.Forms.Button mBit0;
        private System.Windows.Forms.Label mShowCheck;
        private System.Windows.Forms.Button mApply;
        private unsafe ConfigurationCallback* mHost;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DOutConfigRow));
            this.components = new System.ComponentModel.Container();
            this.mAddDelBtnImages = new System.Windows.Forms.ImageList(this.components);
            this.mBitBtnImages = new System.Windows.Forms.ImageList(this.components);
            this.mAddRemove = new System.Windows.Forms.Button();
            this.mConfigName = new System.Windows.Forms.TextBox();
            this.mBit0 = new System.Windows.Forms.Button();
            this.mBit1 = new System.Windows.Forms.Button();
            this.mBit2 = new System.Windows.Forms.Button();
            this.mBit3 = new System.Windows.Forms.Button();
            this.mBit4 = new System.Windows.Forms.Button();
            this.mBit5 = new System.Windows.Forms.Button();
            this.mBit6 = new System.Windows.Forms.Button();
            this.mBit7 = new System.Windows.Forms.Button();
            this.mApply = new System.Windows.Forms.Button();
            this.mChecks = new System.Windows.Forms.ImageList(this.components);
            this.mShowCheck = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mAddDelBtnImages
            // 
            this.mAddDelBtnImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mAddDelBtnImages.ImageStream")));
            this.mAddDelBtnImages.TransparentColor = System.Drawing.Color.Transparent;
            this.mAddDelBtnImages.Images.SetKeyName(0, "minus.png");
            this.mAddDelBtnImages.Images.SetKeyName(1, "add.png");
            // 
            // mBitBtnImages
            // 
            this.mBitBtnImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mBitBtnImages.ImageStream")));
            this.mBitBtnImages.TransparentColor = System.Drawing.Color.Transparent;
            this.mBitBtnImages.Images.SetKeyName(0, "Blank.png");
            this.mBitBtnImages.Images.SetKeyName(1, "bullet_greyL.png");
            this.mBitBtnImages.Images.SetKeyName(2, "bullet_greenL.png");
            // 
            // mAddRemove
            // 
            this.mAddRemove.ImageIndex = 0;
            this.mAddRemove.ImageList = this.mAddDelBtnImages;
            this.mAddRemove.Location = new System.Drawing.Point(3, 1);
            this.mAddRemove.Name = "mAddRemove";
            this.mAddRemove.Size = new System.Drawing.Size(23, 22);
            this.mAddRemove.TabIndex = 0;
            this.mAddRemove.TabStop = false;
            this.mAddRemove.UseVisualStyleBackColor = true;
            this.mAddRemove.Click += new System.EventHandler(this.AddRemove);
            // 
            // mConfigName
            // 
            this.mConfigName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mConfigName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mConfigName.Location = new System.Drawing.Point(29, 2);
            this.mConfigName.Multiline = true;
            this.mConfigName.Name = "mConfigName";
            this.mConfigName.Size = new System.Drawing.Size(109, 20);
            this.mConfigName.TabIndex = 1;
            this.mConfigName.WordWrap = false;
            this.mConfigName.Enter += new System.EventHandler(this.mConfigName_Enter);
            this.mConfigName.Leave += new System.EventHandler(this.mConfigName_Leave);
            this.mConfigName.TextChanged += new System.EventHandler(this.ConfigNameEdited);
            // 
            // mBit0
            // 
            this.mBit0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mBit0.BackColor = System.Drawing.Color.Transparent;
            this.mBit0.CausesValidation = false;
            this.mBit0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mBit0.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.mBit0.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.mBit0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mBit0.ImageList = this.mBitBtnImages;
            this.mBit0.Location = new System.Drawing.Point(155, 2);
            this.mBit0.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.mBit0.Name = "mBit0";
            this.mBit0.Size = new System.Drawing.Size(20, 20);
            this.mBit0.TabIndex = 2;
            this.mBit0.Tag = "0";
            this.mBit0.UseMnemonic = false;
            this.mBit0.UseVisualStyleBackColor = false;
            this.mBit0.MouseLeave += new System.EventHandler(this.mBit_MouseLeave);
            this.mBit0.Click += new System.EventHandler(this.CycleBit);
            this.mBit0.MouseEnter += new System.EventHandler(this.mBit_MouseEnter);
            // 
            // mBit1
            // 
            this.mBit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mBit1.BackColor = System.Drawing.Color.Transparent;
            this.mBit1.CausesValidation = false;
            this.mBit1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mBit1.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.mBit1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.mBit1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mBit1.ImageList = this.mBitBtnImages;
            this.mBit1.Location = new System.Drawing.Point(176, 2);
            this.mBit1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.mBit1.Name = "mBit1";
            this.mBit1.Size = new System.Drawing.Size(20, 20);
            this.mBit1.TabIndex = 3;
            this.mBit1.TabStop = false;
            this.mBit1.Tag = "1";
            this.mBit1.UseMnemonic = false;
            this.mBit1.UseVisualStyleBackColor = false;
            this.mBit1.MouseLeave += new System.EventHandler(this.mBit_MouseLeave);
            this.mBit1.Click += new System.EventHandler(this.CycleBit);
            this.mBit1.MouseEnter += new System.EventHandler(this.mBit_MouseEnter);
            // 
            // mBit2
            // 
            this.mBit2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mBit2.BackColor = System.Drawing.Color.Transparent;
            this.mBit2.CausesValidation = false;
            this.mBit2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mBit2.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.mBit2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.mBit2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mBit2.ImageList = this.mBitBtnImages;
            this.mBit2.Location = new System.Drawing.Point(197, 2);
            this.mBit2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.mBit2.Name = "mBit2";
            this.mBit2.Size = new System.Drawing.Size(20, 20);
            this.mBit2.TabIndex = 4;
            this.mBit2.TabStop = false;
            this.mBit2.Tag = "2";
            this.mBit2.UseMnemonic = false;
            this.mBit2.UseVisualStyleBackColor = false;
            this.mBit2.MouseLeave += new System.EventHandler(this.mBit_MouseLeave);
            this.mBit2.Click += new System.EventHandler(this.CycleBit);
            this.mBit2.MouseEnter += new System.EventHandler(this.mBit_MouseEnter);
            // 
            // mBit3
            // 
            this.mBit3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mBit3.BackColor = System.Drawing.Color.Transparent;
            this.mBit3.CausesValidation = false;
            this.mBit3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mBit3.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.mBit3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.mBit3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mBit3.ImageList = this.mBitBtnImages;
            this.mBit3.Location = new System.Drawing.Point(218, 2);
            this.mBit3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.mBit3.Name = "mBit3";
            this.mBit3.Size = new System.Drawing.Size(20, 20);
            this.mBit3.TabIndex = 5;
            this.mBit3.TabStop = false;
            this.mBit3.Tag = "3";
            this.mBit3.UseMnemonic = false;
            this.mBit3.UseVisualStyleBackColor = false;
            this.mBit3.MouseLeave += new System.EventHandler(this.mBit_MouseLeave);
            this.mBit3.Click += new System.EventHandler(this.CycleBit);
            this.mBit3.MouseEnter += new System.EventHandler(this.mBit_MouseEnter);
            // 
            // mBit4
            // 
            this.mBit4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mBit4.BackColor = System.Drawing.Color.Transparent;
            this.mBit4.CausesValidation = false;
            this.mBit4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mBit4.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.mBit4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.mBit4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mBit4.ImageList = this.mBitBtnImages;
            this.mBit4.Location = new System.Drawing.Point(239, 2);
            this.mBit4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.mBit4.Name = "mBit4";
            this.mBit4.Size = new System.Drawing.Size(20, 20);
            this.mBit4.TabIndex = 6;
            this.mBit4.TabStop = false;
            this.mBit4.Tag = "4";
            this.mBit4.UseMnemonic = false;
            this.mBit4.UseVisualStyleBackColor = false;
            this.mBit4.MouseLeave += new System.EventHandler(this.mBit_MouseLeave);
            this.mBit4.Click += new System.EventHandler(this.CycleBit);
            this.mBit4.MouseEnter += new System.EventHandler(this.mBit_MouseEnter);
            // 
            // mBit5
            // 
            this.mBit5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mBit5.BackColor = System.Drawing.Color.Transparent;
            this.mBit5.CausesValidation = false;
            this.mBit5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mBit5.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.mBit5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.mBit5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mBit5.ImageList = this.mBitBtnImages;
            this.mBit5.Location = new System.Drawing.Point(260, 2);
            this.mBit5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.mBit5.Name = "mBit5";
            this.mBit5.Size = new System.Drawing.Size(20, 20);
            this.mBit5.TabIndex = 7;
            this.mBit5.TabStop = false;
            this.mBit5.Tag = "5";
            this.mBit5.UseMnemonic = false;
            this.mBit5.UseVisualStyleBackColor = false;
            this.mBit5.MouseLeave += new System.EventHandler(this.mBit_MouseLeave);
            this.mBit5.Click += new System.EventHandler(this.CycleBit);
            this.mBit5.MouseEnter += new System.EventHandler(this.mBit_MouseEnter);
            // 
            // mBit6
            // 
            this.mBit6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mBit6.BackColor = System.Drawing.Color.Transparent;
            this.mBit6.CausesValidation = false;
            this.mBit6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mBit6.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.mBit6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.mBit6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mBit6.ImageList = this.mBitBtnImages;
            this.mBit6.Location = new System.Drawing.Point(281, 2);
            this.mBit6.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.mBit6.Name = "mBit6";
            this.mBit6.Size = new System.Drawing.Size(20, 20);
            this.mBit6.TabIndex = 8;
            this.mBit6.TabStop = false;
            this.mBit6.Tag = "6";
            this.mBit6.UseMnemonic = false;
            this.mBit6.UseVisualStyleBackColor = false;
            this.mBit6.MouseLeave += new System.EventHandler(this.mBit_MouseLeave);
            this.mBit6.Click += new System.EventHandler(this.CycleBit);
            this.mBit6.MouseEnter += new System.EventHandler(this.mBit_MouseEnter);
            // 
            // mBit7
            // 
            this.mBit7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mBit7.BackColor = System.Drawing.Color.Transparent;
            this.mBit7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.mBit7.CausesValidation = false;
            this.mBit7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mBit7.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.mBit7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.mBit7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mBit7.ImageList = this.mBitBtnImages;
            this.mBit7.Location = new System.Drawing.Point(302, 2);
            this.mBit7.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.mBit7.Name = "mBit7";
            this.mBit7.Size = new System.Drawing.Size(20, 20);
            this.mBit7.TabIndex = 9;
            this.mBit7.TabStop = false;
            this.mBit7.Tag = "7";
            this.mBit7.UseMnemonic = false;
            this.mBit7.UseVisualStyleBackColor = false;
            this.mBit7.MouseLeave += new System.EventHandler(this.mBit_MouseLeave);
            this.mBit7.Click += new System.EventHandler(this.CycleBit);
            this.mBit7.MouseEnter += new System.EventHandler(this.mBit_MouseEnter);
            // 
            // mApply
            // 
            this.mApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.mApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mApply.Location = new System.Drawing.Point(354, 1);
            this.mApply.Name = "mApply";
            this.mApply.Size = new System.Drawing.Size(48, 22);
            this.mApply.TabIndex = 11;
            this.mApply.Text = "Apply";
            this.mApply.UseVisualStyleBackColor = true;
            this.mApply.Click += new System.EventHandler(this.ApplyConfig);
            // 
            // mChecks
            // 
            this.mChecks.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mChecks.ImageStream")));
            this.mChecks.TransparentColor = System.Drawing.Color.Transparent;
            this.mChecks.Images.SetKeyName(0, "Blank.png");
            this.mChecks.Images.SetKeyName(1, "Green Checkmark 16 n p.png");
            // 
            // mShowCheck
            // 
            this.mShowCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mShowCheck.ImageIndex = 0;
            this.mShowCheck.ImageList = this.mChecks;
            this.mShowCheck.Location = new System.Drawing.Point(331, 2);
            this.mShowCheck.Name = "mShowCheck";
            this.mShowCheck.Size = new System.Drawing.Size(20, 20);
            this.mShowCheck.TabIndex = 12;
            // 
            // DOutConfigRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.mBit0);
            this.Controls.Add(this.mBit1);
            this.Controls.Add(this.mBit2);
            this.Controls.Add(this.mBit3);
            this.Controls.Add(this.mBit4);
            this.Controls.Add(this.mBit5);
            this.Controls.Add(this.mBit6);
            this.Controls.Add(this.mBit7);
            this.Controls.Add(this.mShowCheck);
            this.Controls.Add(this.mApply);
            this.Controls.Add(this.mConfigName);
            this.Controls.Add(this.mAddRemove);
            this.Name = "DOutConfigRow";
            this.Size = new System.Drawing.Size(405, 24);
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ImageList mBitBtnImages;
        private System.Windows.Forms.ImageList mAddDelBtnImages;
        private System.Windows.Forms.ImageList mChecks;

    }
}
