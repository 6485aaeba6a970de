using System;
using System.Windows.Forms;
using Tallatix.Components.UI.Startpage;

namespace Host
{
    /// <summary>
    /// Does the native product's part for the start page (123): shows StartpageControl40 in a window on its workflow page
    /// (the drawing Startpage/MainWorkflow.svg beside the program), prints the workflow steps clicked and the pages shown,
    /// clicks the step given, and closes after the seconds given (0: when the user closes it):
    ///   startpage [STEP] [SECONDS]
    /// </summary>
    public static class StartpageArea
    {
        public static int Run(string[] args)
        {
            int seconds = args.Length > 1 ? int.Parse(args[1]) : 0;
            Form window = new Form { Text = "Startseite", Size = new System.Drawing.Size(900, 700) };
            StartpageControl40 startPage = new StartpageControl40 { Dock = DockStyle.Fill };
            startPage.OnMainWorkflowItemClick2 += (itemId, link, e) => Console.WriteLine("step " + itemId + ": " + link);
            startPage.OnPageChanged += (sender, page) => Console.WriteLine("page " + page);
            window.Controls.Add(startPage);
            startPage.HtmlPath = AppDomain.CurrentDomain.BaseDirectory;
            window.Show();
            startPage.MainWorkflowSVGFile = "MainWorkflow.svg";
            if (args.Length > 0 && args[0].Length > 0)
            {
                try
                {
                    ((AxRenesisXLib.AxRenesisCtrlSpecial)startPage.SvgPanel).ClickElement(args[0]);
                }
                catch (ArgumentException ex)
                {
                    Console.Error.WriteLine(ex.GetType().Name + ": " + ex.Message);
                    window.Close();
                    return 1;
                }
            }
            Timer timer = new Timer { Interval = Math.Max(seconds, 1) * 1000 };
            timer.Tick += (s, e) =>
            {
                if (seconds > 0 || !window.Visible)
                {
                    timer.Stop();
                    window.Close();
                    Application.ExitThread();
                }
            };
            timer.Start();
            Application.Run();
            return 0;
        }
    }
}
