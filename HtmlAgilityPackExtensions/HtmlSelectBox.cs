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

        public void SelectOption(HtmlNode option)
        {
            foreach (HtmlNode o in GetOptions())
                o.Attributes.Remove("selected");
            option.SetAttributeValue("selected", "selected");
        }

        /// <summary>Selects the option at <paramref name="index"/> (0-based).</summary>
        public void SelectOption(int index)
        {
            SelectOption(GetOptions()[index]);
        }

        /// <summary>Selects the option with the value.</summary>
        public void SelectOption(string value)
        {
            HtmlNode option = GetOptions().Find(o => o.GetAttributeValue("value", o.InnerText.Trim()) == value);
            if (option == null)
                throw new ArgumentException("No option with value " + value);
            SelectOption(option);
        }

        /// <summary>Selects the first option whose text contains <paramref name="text"/>.</summary>
        public void SelectOptionByText(string text)
        {
            HtmlNode option = GetOptions().Find(o => o.InnerText.Trim() == text) ?? GetOptions().Find(o => o.InnerText.Contains(text));
            if (option == null)
                throw new ArgumentException("No option with text " + text);
            SelectOption(option);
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
