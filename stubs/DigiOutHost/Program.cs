// Stands in for the native host program: it does the host's part, the setup dialog on the
// configurations of the file named on the command line, then the select window.
using System;
using System.IO;
using System.Windows.Forms;
using DigiOut;

namespace DigiOutHost
{
    static class Program
    {
        private const int kGetContextMsg = 0x8001;  // WM_APP + 1
        private const int kContext = 1;

        /// <summary>
        /// The file holds a configuration a line: title, bits (bit 7 first), on-toolbar flag.
        /// </summary>
        [STAThread]
        static unsafe void Main(string[] args)
        {
            Host host = new Host();
            string path = args[0];
            string[] parts;
            int i;

            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    parts = line.Split(',');
                    host.mConfigurations.Add(new Configuration(parts[0], Convert.ToInt32(parts[1], 2), bool.Parse(parts[2])));
                }
            }

            using (DOutSetupForm setup = new DOutSetupForm(host.mCallbacks))
            {
                for (i = 0; i < host.mConfigurations.Count; i++)
                    setup.AddRow(i, host.mConfigurations[i].mTitle, host.mConfigurations[i].mBits, host.mConfigurations[i].mOnToolbar);
                setup.AddRow(i, "", 0, false);
                setup.CheckNameConflicts();

                if (setup.ShowDialog() == DialogResult.OK)
                {
                    using (StreamWriter writer = new StreamWriter(path))
                    {
                        foreach (Configuration configuration in host.mConfigurations)
                            writer.WriteLine("{0},{1},{2}", configuration.mTitle, Host.Binary(configuration.mBits), configuration.mOnToolbar);
                    }
                }
            }

            Application.Run(new DOutSelectForm(host.mCallbacks, kGetContextMsg, kContext));
        }
    }
}
