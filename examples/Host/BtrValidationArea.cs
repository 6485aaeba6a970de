using System;
using System.IO;
using Valvavel.BtrValidation.Core;
using Valvavel.BtrValidation.Interfaces;

namespace Host
{
    /// <summary>
    /// Host.exe btrvalidation validate|convert &lt;dataPath&gt; &lt;rofPath&gt; &lt;appShort&gt; &lt;fileList.xml&gt;: calls the COM classes
    /// BtrValidation40 / BtrConversion40 as the product's setup does (progress on standard error) and prints the
    /// result list's path.
    /// </summary>
    public static class BtrValidationArea
    {
        public static int Run(string[] args)
        {
            if (args.Length != 5 || (args[0] != "validate" && args[0] != "convert"))
            {
                Console.Error.WriteLine("usage: Host.exe btrvalidation validate|convert <dataPath> <rofPath> <appShort> <fileList.xml>");
                return 2;
            }
            IValvavelBtrControlLogic40 logic = args[0] == "validate" ? (IValvavelBtrControlLogic40)new BtrValidation40() : new BtrConversion40();
            logic.Init(args[1], args[2]);
            logic.SetFileInfo(File.ReadAllText(args[4]), args[3]);
            logic.SetNotificationInterface(new Progress());
            if (logic is IValvavelBtrValidation40 validation)
                validation.StartBtrieveValidation();
            else
                ((IValvavelBtrConversion40)logic).StartBtrieveConversion();
            Console.WriteLine(logic.GetResultFilePath(false));
            return 0;
        }

        private sealed class Progress : IValvavelBtrControllerEvents40
        {
            private string _text;
            private string _detailText;

            public string Text
            {
                get { return _text; }
                set { _text = value; Console.Error.WriteLine(value); }
            }

            public int Value { get; set; }

            public int Maximum { get; set; }

            public string DetailText
            {
                get { return _detailText; }
                set { _detailText = value; Console.Error.WriteLine("  " + value); }
            }

            public int DetailValue { get; set; }

            public int DetailMaximum { get; set; }
        }
    }
}
