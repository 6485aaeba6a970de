using System;
using System.Collections.Generic;
using HtmlAgilityPack;

namespace HtmlAgilityPackExtensions
{
    /// <summary>A select box of a page: choosing an option marks it selected, so that posting its form sends it.</summary>
    public class HtmlSelectBox
    {
        public HtmlSelectBox(HtmlNode node)
        {
            Node = node;
        }

        public HtmlNode Node { get; private set; }

        public List<HtmlNode> GetOptions()
        {
            return new List<HtmlNode>(Node.SelectNodes(".//option") ?? new HtmlNodeCollection(Node));
        }

        public int OptionsCount()
        {
            return GetOptions().Count;
        }

        /// <summary>Selects an option of the box; false if it is none of its options.</summary>
        public bool SelectOption(HtmlNode option)
        {
            List<HtmlNode> options = GetOptions();
            if (option == null || !options.Contains(option))
                return false;
            foreach (HtmlNode o in options)
                o.Attributes.Remove("selected");
            option.SetAttributeValue("selected", "selected");
            return true;
        }

        /// <summary>Selects the option at <paramref name="index"/> (0-based); false if there is none.</summary>
        public bool SelectOption(int index)
        {
            List<HtmlNode> options = GetOptions();
            return index >= 0 && index < options.Count && SelectOption(options[index]);
        }

        /// <summary>Selects the option with the value; false if there is none.</summary>
        public bool SelectOption(string value)
        {
            return SelectOption(GetOptions().Find(o => o.GetAttributeValue("value", o.InnerText.Trim()) == value));
        }

        /// <summary>Selects the option with the text (else the first whose text contains it); false if there is none.</summary>
        public bool SelectOptionByText(string text)
        {
            return SelectOption(GetOptions().Find(o => o.InnerText.Trim() == text) ?? GetOptions().Find(o => o.InnerText.Contains(text)));
        }

        /// <summary>The selected option (the first one if none is marked).</summary>
        public HtmlNode GetSelectedOption()
        {
            List<HtmlNode> options = GetOptions();
            return options.Find(o => o.Attributes.Contains("selected")) ?? (options.Count > 0 ? options[0] : null);
        }

        public string GetSelectedOptionValue()
        {
            HtmlNode option = GetSelectedOption();
            return option == null ? null : option.GetAttributeValue("value", option.InnerText.Trim());
        }
    }

    /// <summary>A group of radio buttons (given as the inputs or as elements holding them): one of them is checked.</summary>
    public class HtmlRadioButtonGroup
    {
        private readonly List<HtmlNode> buttons = new List<HtmlNode>();

        public HtmlRadioButtonGroup(HtmlNodeCollection nodes)
        {
            foreach (HtmlNode node in nodes ?? new HtmlNodeCollection(null))
            {
                HtmlNodeCollection inputs = node.Name == "input" ? null : node.SelectNodes(".//input[@type='radio']");
                if (inputs == null)
                    buttons.Add(node);
                else
                    buttons.AddRange(inputs);
            }
        }

        /// <summary>Checks the button at <paramref name="index"/> (0-based).</summary>
        public void SelectRadioButton(int index)
        {
            Check(buttons[index]);
        }

        /// <summary>Checks the button with the value (or id).</summary>
        public void SelectRadioButton(string value)
        {
            HtmlNode button = buttons.Find(b => b.GetAttributeValue("value", null) == value) ?? buttons.Find(b => b.Id == value);
            if (button == null)
                throw new ArgumentException("No radio button with value " + value);
            Check(button);
        }

        /// <summary>Checks the button given, or the one a label (or element with "for") names.</summary>
        public void SelectRadioButton(HtmlNode node)
        {
            string id = node.GetAttributeValue("for", null);
            HtmlNode button = buttons.Contains(node) ? node : buttons.Find(b => id != null && b.Id == id);
            if (button == null)
                throw new ArgumentException("The node is no button of the group.");
            Check(button);
        }

        public HtmlNode GetSelectedNode()
        {
            return buttons.Find(b => b.Attributes.Contains("checked"));
        }

        private void Check(HtmlNode button)
        {
            foreach (HtmlNode b in buttons)
                b.Attributes.Remove("checked");
            button.SetAttributeValue("checked", "checked");
        }
    }
}
