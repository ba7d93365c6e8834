using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DigiOutHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DigiOut.Tests
{
    /// <summary>
    /// The setup dialog as the host opens it, on the stand-in host; each test is what its user does.
    /// </summary>
    public unsafe class SetupFormTests : IDisposable
    {
        private Host mHost = new Host();
        private StringWriter mOutput = new StringWriter();
        private DOutSetupForm mForm;

        public SetupFormTests()
        {
            Console.SetOut(mOutput);
        }

        public void Dispose()
        {
            mForm.Dispose();
        }

        /// <summary>
        /// The host's part: its configurations, a row each, the add row and the title check.
        /// </summary>
        private DOutSetupForm Open(params Configuration[] configurations)
        {
            int i;

            mHost.mConfigurations.AddRange(configurations);
            mForm = new DOutSetupForm(mHost.mCallbacks);
            for (i = 0; i < configurations.Length; i++)
                mForm.AddRow(i, configurations[i].mTitle, configurations[i].mBits, configurations[i].mOnToolbar);
            // After the loop, i equals the count, so the add row takes the next index.
            mForm.AddRow(i, "", 0, false);
            mForm.CheckNameConflicts();
            return mForm;
        }

        private DOutConfigRow[] Rows()
        {
            return mForm.Controls.Find("DOutConfigRow", true).Cast<DOutConfigRow>().ToArray();
        }

        private static T Part<T>(Control parent, string name) where T : Control
        {
            // Searches nested controls by Name and takes the first match; it throws if no control
            // has that name.
            return (T)parent.Controls.Find(name, true)[0];
        }

        private static void Click(Control parent, string name)
        {
            Part<Button>(parent, name).PerformClick();
        }

        private static int[] BitImages(Control row)
        {
            // Image indexes of mBit0 to mBit7: 2 for a bit that is on, 1 for one that is off.
            return Enumerable.Range(0, 8).Select(bit => Part<Button>(row, "mBit" + bit).ImageIndex).ToArray();
        }

        private static int[] Checks(DOutConfigRow[] rows)
        {
            return rows.Select(row => Part<Label>(row, "mShowCheck").ImageIndex).ToArray();
        }

        [Fact]
        public void RowsShowTheHostsConfigurationsThenTheAddRow()
        {
            Open(new Configuration("Pump", 5, true), new Configuration("Drain", 128, false)).Show();
            DOutConfigRow[] rows = Rows();

            Assert.Equal(new[] { "Pump", "Drain", "" }, rows.Select(row => row.ConfigName()));
            // Pump is 5, which is bits 0 and 2, so buttons 0 and 2 show 2; Drain's 128 turns on
            // only bit 7.
            Assert.Equal(new[] { 2, 1, 2, 1, 1, 1, 1, 1 }, BitImages(rows[0]));
            Assert.Equal(new[] { 1, 1, 1, 1, 1, 1, 1, 2 }, BitImages(rows[1]));
            Assert.Equal(1, rows[1].Tag);
            Assert.Equal(rows[1].Height, rows[1].Top);
            Assert.Equal(rows[1].Parent.Width, rows[1].Width);
            // On the add row, mAddRemove shows index 1, and the title box and Apply are hidden.
            Assert.Equal(1, Part<Button>(rows[2], "mAddRemove").ImageIndex);
            Assert.False(Part<TextBox>(rows[2], "mConfigName").Visible);
            Assert.False(Part<Button>(rows[2], "mApply").Visible);
            Assert.True(Part<TextBox>(rows[1], "mConfigName").Visible);
        }

        [Fact]
        public void AddMakesTheAddRowARowAndAppendsAnAddRowUnderItEvenInAScrolledList()
        {
            // Twelve rows overflow the list, which is then scrolled far down, so the new row's
            // position must take the scroll offset into account.
            Open(Enumerable.Range(0, 12).Select(i => new Configuration("Pump " + i, i, true)).ToArray()).Show();
            ((ScrollableControl)Rows()[0].Parent).AutoScrollPosition = new System.Drawing.Point(0, 1000);

            Click(Rows()[12], "mAddRemove");
            DOutConfigRow[] rows = Rows();

            Assert.Equal(14, rows.Length);
            Assert.Equal(0, Part<Button>(rows[12], "mAddRemove").ImageIndex);
            Assert.True(Part<TextBox>(rows[12], "mConfigName").Visible);
            // The promoted row has an empty title, so it starts in error.
            Assert.Equal("Type a configuration title", rows[12].GetError());
            Assert.Equal(1, Part<Button>(rows[13], "mAddRemove").ImageIndex);
            Assert.Equal(13, rows[13].Tag);
            Assert.Equal(rows[12].Bottom, rows[13].Top);
        }

        [Fact]
        public void RemoveTakesTheRowOutMovesTheRestUpAndRechecksTitles()
        {
            // Pump and pump clash because titles are compared without regard to case; removing the
            // first row must clear the clash.
            Open(new Configuration("Pump", 1, true), new Configuration("Valve", 2, true), new Configuration("pump", 3, true)).Show();
            DOutConfigRow removed = Rows()[0];
            Assert.Equal("Duplicate configuration title", Rows()[2].GetError());

            Click(removed, "mAddRemove");
            DOutConfigRow[] rows = Rows();

            Assert.True(removed.IsDisposed);
            Assert.Equal(new[] { "Valve", "pump", "" }, rows.Select(row => row.ConfigName()));
            Assert.Equal(new object[] { 0, 1, 2 }, rows.Select(row => row.Tag));
            // Top divided by Height gives each row's slot, so the rows have moved up by one with
            // no gap.
            Assert.Equal(new[] { 0, 1, 2 }, rows.Select(row => row.Top / row.Height));
            Assert.False(rows[1].HasError());
        }

        [Fact]
        public void ABitButtonTurnsItsBitOnAndOffAndTakesTheCheckAway()
        {
            Open(new Configuration("Off", 0, false)).Show();
            DOutConfigRow row = Rows()[0];
            // The host's outputs start at 0, so this row, whose bits are 0, is checked.
            Assert.Equal(1, Part<Label>(row, "mShowCheck").ImageIndex);

            Click(row, "mBit3");
            Assert.Equal(8, row.Bits());
            Assert.Equal(2, Part<Button>(row, "mBit3").ImageIndex);
            Assert.Equal(0, Part<Label>(row, "mShowCheck").ImageIndex);

            Click(row, "mBit3");
            Assert.Equal(0, row.Bits());
            Assert.Equal(1, Part<Button>(row, "mBit3").ImageIndex);
        }

        [Fact]
        public void ApplyDrivesTheOutputsAndRefreshesHeaderAndChecks()
        {
            Open(new Configuration("Pump", 5, true), new Configuration("Off", 0, false)).Show();
            // The outputs are 0: Off is checked, while the add row, whose bits are also 0, is not.
            Assert.Equal(new[] { 0, 1, 0 }, Checks(Rows()));

            Click(Rows()[0], "mApply");

            Assert.Equal(5, mHost.mOutputs);
            Assert.Contains("outputs 00000101", mOutput.ToString());
            // Header label n stands for bit n − 1. With outputs 5, labels 1 and 3 show 8 and 10,
            // their index plus 8, and the other labels keep n − 1.
            Assert.Equal(new[] { 8, 1, 10, 3, 4, 5, 6, 7 }, Enumerable.Range(1, 8).Select(n => Part<Label>(mForm, "mBitsLabel" + n).ImageIndex));
            Assert.Equal(new[] { 1, 0, 0 }, Checks(Rows()));
        }

        [Fact]
        public void EmptyAndDuplicateTitlesAreFlaggedWhateverTheirCase()
        {
            Open(new Configuration("Pump", 1, true), new Configuration("PUMP", 2, true), new Configuration("Valve", 3, true),
                new Configuration("Valve", 4, true), new Configuration("Drain", 5, true)).Show();
            DOutConfigRow[] rows = Rows();

            // Both Pump rows and both Valve rows are flagged; Drain and the add row are not.
            Assert.Equal(new[] { true, true, true, true, false, false }, rows.Select(row => row.HasError()));
            Assert.Equal("Duplicate configuration title", rows[0].GetError());

            // The form rechecks every title as soon as a text changes, without any call from the
            // test.
            Part<TextBox>(rows[1], "mConfigName").Text = "Mixer";
            Part<TextBox>(rows[4], "mConfigName").Text = "";

            Assert.Equal(new[] { false, false, true, true, true, false }, rows.Select(row => row.HasError()));
            Assert.Equal("Type a configuration title", rows[4].GetError());
        }

        [Fact]
        public void OkIsRefusedWithTheErrorUntilTitlesAreFixedThenHandsTheListBack()
        {
            string shown = null;
            bool stayedOpen = false;
            // A Windows Forms timer, so its ticks run on this thread inside whichever modal loop
            // is running.
            Timer closer = new Timer();

            Open(new Configuration("Pump", 5, true), new Configuration("pump", 0, false));
            closer.Tick += (sender, e) =>
            {
                // ToArray copies the list first, because closing a form removes it from OpenForms.
                foreach (Form form in Application.OpenForms.OfType<DOutCfgError>().ToArray())
                {
                    shown = Part<Label>(form, "mMessage").Text;
                    form.Close();
                }
            };
            // ShowDialog blocks the test, so the user's steps run from Shown, inside the dialog's
            // own loop.
            mForm.Shown += (sender, e) =>
            {
                closer.Start();
                // This OK is refused: the error box opens modally here, and the call returns only
                // after the timer closes it.
                Click(mForm, "OK");
                stayedOpen = mForm.Visible;
                Part<TextBox>(Rows()[1], "mConfigName").Text = "Drain";
                // The renamed row had bits 0; clicking bit 7 makes them 128.
                Click(Rows()[1], "mBit7");
                Click(mForm, "OK");
            };

            Assert.Equal(DialogResult.OK, mForm.ShowDialog());
            closer.Dispose();

            Assert.Equal("Duplicate configuration title", shown);
            Assert.True(stayedOpen);
            // The host's list now holds the rows' titles, bits and flags, without the add row.
            Assert.Equal(new[] { "Pump 5 True", "Drain 128 False" }, mHost.mConfigurations.Select(c => c.mTitle + " " + c.mBits + " " + c.mOnToolbar));
        }

        [Fact]
        public void CancelHandsNothingBack()
        {
            Open(new Configuration("Pump", 5, true));
            mForm.Shown += (sender, e) =>
            {
                Click(Rows()[0], "mBit7");
                // Turns the add row into a row, which Cancel must also drop.
                Click(Rows()[1], "mAddRemove");
                Click(mForm, "Cancel");
            };

            Assert.Equal(DialogResult.Cancel, mForm.ShowDialog());
            Assert.Equal(new[] { "Pump 5" }, mHost.mConfigurations.Select(c => c.mTitle + " " + c.mBits));
            // No AddConfig call reached the host, since the host writes a saved line for each one.
            Assert.DoesNotContain("saved", mOutput.ToString());
        }

        [Fact]
        public void HelpAsksTheHost()
        {
            Open().Show();

            Click(mForm, "Help");

            // Opening writes nothing, so help must be the only line of output.
            Assert.Equal("help", mOutput.ToString().Trim());
        }
    }
}
