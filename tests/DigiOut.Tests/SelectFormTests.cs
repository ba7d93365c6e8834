using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DigiOutHost;
using Xunit;

namespace DigiOut.Tests
{
    /// <summary>
    /// The select window as the host opens it, on the stand-in host.
    /// </summary>
    public unsafe class SelectFormTests : IDisposable
    {
        /// <summary>
        /// The same message number as the host program's; WndProc must answer it with the context.
        /// </summary>
        private const int kGetContextMsg = 0x8001;
        private Host mHost = new Host();
        private StringWriter mOutput = new StringWriter();
        private DOutSelectForm mForm;

        public SelectFormTests()
        {
            // SetOut is process-wide, and tests run one at a time, so this writer gets only this
            // test's lines.
            Console.SetOut(mOutput);
            mHost.mConfigurations.Add(new Configuration("Pump", 5, true));
            mHost.mConfigurations.Add(new Configuration("Drain", 128, false));
            mHost.mConfigurations.Add(new Configuration("Both", 133, false));
            // Only Drain matches 128. Both is 133 = 128 + 5, which holds bit 7 but is not an exact
            // match.
            mHost.mOutputs = 128;
            mForm = new DOutSelectForm(mHost.mCallbacks, kGetContextMsg, 7);
            mForm.Show();
        }

        public void Dispose()
        {
            mForm.Dispose();
        }

        private DOutSelectRow[] Rows()
        {
            return mForm.Controls.Find("DOutSelectRow", true).Cast<DOutSelectRow>().ToArray();
        }

        private static int[] Checks(DOutSelectRow[] rows)
        {
            return rows.Select(row => ((Label)row.Controls.Find("mState", false)[0]).ImageIndex).ToArray();
        }

        [Fact]
        public void RowsAreTheHostsConfigurationsCheckedWhereTheyMatchTheOutputs()
        {
            DOutSelectRow[] rows = Rows();

            Assert.Equal(new[] { "Pump", "Drain", "Both" }, rows.Select(row => row.Controls.Find("mConfiguration", false)[0].Text));
            Assert.Equal(new object[] { 0, 1, 2 }, rows.Select(row => row.Tag));
            Assert.All(rows, row => Assert.Equal(row.Parent.ClientSize.Width, row.Width));
            Assert.Equal(new[] { 0, 1, 0 }, Checks(rows));

            mHost.mOutputs = 133;
            mForm.RefreshOutputState(false);
            Assert.Equal(new[] { 0, 0, 1 }, Checks(rows));
            // A refresh with false keeps the same row controls and only moves the check.
            Assert.Equal(rows, Rows());

            mHost.mConfigurations.RemoveAt(0);
            // With true, the rows are rebuilt from the host: the old ones are disposed, and Both,
            // now second, is checked.
            mForm.RefreshOutputState(true);
            Assert.Equal(new[] { 0, 1 }, Checks(Rows()));
            Assert.True(rows[0].IsDisposed);
        }

        [Fact]
        public void ClickingARowDrivesTheOutputsAndMovesTheCheck()
        {
            ((Button)Rows()[0].Controls.Find("mConfiguration", false)[0]).PerformClick();

            Assert.Equal(5, mHost.mOutputs);
            Assert.Contains("outputs 00000101", mOutput.ToString());
            Assert.Equal(new[] { 1, 0, 0 }, Checks(Rows()));
        }

        [Fact]
        public void MovingResizingAndClosingAreReportedWithTheContext()
        {
            mForm.Location = new System.Drawing.Point(40, 50);
            Assert.Contains("select 7 bounds 40 50 " + mForm.Width + " " + mForm.Height, mOutput.ToString());

            mForm.Size = new System.Drawing.Size(300, 200);
            // OnResizeEnd is protected, so it is raised by reflection, as at the end of a user's
            // drag; the last line must carry the new size.
            typeof(Form).GetMethod("OnResizeEnd", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mForm, new object[] { EventArgs.Empty });
            Assert.EndsWith("select 7 bounds 40 50 300 200", mOutput.ToString().Trim());

            mForm.Close();
            Assert.EndsWith("select 7 closed", mOutput.ToString().Trim());
        }

        [Fact]
        public void TheContextMessageIsAnsweredWithTheContext()
        {
            // Kept in an array because WndProc takes the message by ref, and Invoke writes the
            // changed copy back into the array.
            object[] arguments = { Message.Create(mForm.Handle, kGetContextMsg, IntPtr.Zero, IntPtr.Zero) };

            typeof(DOutSelectForm).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mForm, arguments);

            Assert.Equal(new IntPtr(7), ((Message)arguments[0]).Result);
        }
    }
}
