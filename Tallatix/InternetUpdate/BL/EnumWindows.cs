using System.Collections.Generic;
using System.Diagnostics;

namespace Tallatix.InternetUpdate.BL
{
    /// <summary>
    /// The titles of the programs' main windows that are open.
    /// </summary>
    public class EnumWindows
    {
        public List<EnumWindowsItem> Items { get; } = new List<EnumWindowsItem>();

        public void GetWindows()
        {
            Items.Clear();
            foreach (Process process in Process.GetProcesses())
            {
                try
                {
                    if (!string.IsNullOrEmpty(process.MainWindowTitle))
                    {
                        Items.Add(new EnumWindowsItem(process.MainWindowTitle));
                    }
                }
                catch (System.Exception)
                {
                    // the process has ended or is not ours to read
                }
            }
        }
    }

    public class EnumWindowsItem
    {
        public EnumWindowsItem(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }
}
