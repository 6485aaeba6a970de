using System.Linq;
using HtmlAgilityPack;

namespace HtmlAgilityPackExtensions
{
    /// <summary>A select element of a form: choosing an option marks it selected (and no other), so the form posts it.</summary>
    public class HtmlSelectBox
    {
        private readonly HtmlNode select;

        public HtmlSelectBox(HtmlNode select)
        {
            this.select = select;
        }

        private HtmlNode[] Options
        {
            get { return select.SelectNodes(".//option") == null ? new HtmlNode[0] : select.SelectNodes(".//option").ToArray(); }
        }

        public HtmlNode[] GetOptions()
        {
            return Options;
        }

        public void SelectOption(int index)
        {
            SelectOption(Options[index]);
        }

        public void SelectOption(HtmlNode option)
        {
            foreach (HtmlNode o in Options)
                o.Attributes.Remove("selected");
            option.SetAttributeValue("selected", "selected");
        }

        /// <summary>Selects the option showing <paramref name="text"/>; false if there is none.</summary>
        public bool SelectOptionByText(string text)
        {
            HtmlNode option = Options.FirstOrDefault(o => o.InnerText.Trim() == (text ?? "").Trim());
            if (option == null)
                return false;
            SelectOption(option);
            return true;
        }

        /// <summary>The selected option (the first one if none is marked).</summary>
        public HtmlNode GetSelectedOption()
        {
            return Options.FirstOrDefault(o => o.Attributes.Contains("selected")) ?? Options.FirstOrDefault();
        }

        public string GetSelectedOptionValue()
        {
            HtmlNode option = GetSelectedOption();
            return option == null ? null : option.GetAttributeValue("value", option.InnerText);
        }
    }

    /// <summary>Radio buttons of one name: choosing a value checks that button and unchecks the others.</summary>
    public class HtmlRadioButtonGroup
    {
        private readonly HtmlNodeCollection buttons;

        public HtmlRadioButtonGroup(HtmlNodeCollection buttons)
        {
            this.buttons = buttons;
        }

        /// <summary>Checks the button of <paramref name="value"/>; false if there is none.</summary>
        public bool SelectRadioButton(string value)
        {
            HtmlNode button = buttons == null ? null : buttons.FirstOrDefault(b => b.GetAttributeValue("value", null) == value);
            if (button == null)
                return false;
            foreach (HtmlNode b in buttons)
                b.Attributes.Remove("checked");
            button.SetAttributeValue("checked", "checked");
            return true;
        }
    }
}
