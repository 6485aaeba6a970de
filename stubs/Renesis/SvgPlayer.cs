// Stand-in for the Renesis SVG player (third-party ActiveX, not served): no SVG renderer or script engine is here,
// so the player reads the SVG file, shows its texts at their places and makes the elements with an onclick call
// ("Host.Method('a', 'b')") clickable: a click calls that method on the object injected under the name. Other
// script expressions are recorded, as the page's own functions can't run here.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;

namespace RenesisStandIn
{
    public class SvgPlayer : Panel, System.ComponentModel.ISupportInitialize
    {
        private static readonly Regex Call = new Regex(@"^\s*(?:\*:)?(?:(?<obj>\w+)\.)?(?<method>\w+)\s*\((?<args>.*)\)\s*;?\s*$", RegexOptions.Singleline);
        private static readonly Regex Argument = new Regex(@"'(?<s>(?:[^'\\]|\\.)*)'|""(?<s>(?:[^""\\]|\\.)*)""|(?<n>-?\d+(?:\.\d+)?)|(?<b>true|false)");

        private readonly Dictionary<string, object> _injected = new Dictionary<string, object>();
        private readonly List<string> _expressions = new List<string>();
        private XDocument _document;

        public SvgPlayer()
        {
            BackColor = Color.White;
            AutoScroll = true;
        }

        public string FileName { get; private set; }

        /// <summary>
        /// The script expressions the page was asked to run, oldest first.
        /// </summary>
        public IList<string> Expressions { get { return _expressions.AsReadOnly(); } }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public virtual void OpenFile(string fileName)
        {
            FileName = fileName;
            _document = XDocument.Load(fileName);
            Show(_document);
        }

        public virtual void loadFromURI(string uri)
        {
            OpenFile(new Uri(uri).LocalPath);
        }

        public virtual object getSVGDocument()
        {
            return _document;
        }

        public virtual void injectInterface(string objectName, object pVal)
        {
            if (pVal == null)
            {
                _injected.Remove(objectName);
            }
            else
            {
                _injected[objectName] = pVal;
            }
        }

        /// <summary>
        /// Runs a call on an injected object; any other expression is recorded.
        /// </summary>
        public virtual void execExpression(string expr)
        {
            _expressions.Add(expr);
            Match call = Call.Match(expr ?? string.Empty);
            object target;
            if (call.Success && call.Groups["obj"].Success && _injected.TryGetValue(call.Groups["obj"].Value, out target))
            {
                Invoke(target, call.Groups["method"].Value, call.Groups["args"].Value);
            }
        }

        public virtual void callAction(string actionName)
        {
            execExpression(actionName + "()");
        }

        /// <summary>
        /// Clicks the element of that id, as the user would.
        /// </summary>
        public void ClickElement(string id)
        {
            Control element = Controls.Find(id, false).FirstOrDefault();
            if (element == null)
            {
                throw new ArgumentException("The drawing has no clickable element " + id + ".", "id");
            }
            execExpression((string)element.Tag);
        }

        private void Show(XDocument document)
        {
            SuspendLayout();
            Controls.Clear();
            foreach (XElement element in document.Descendants())
            {
                string onclick = (string)element.Attribute("onclick");
                string text = string.Concat(element.Descendants().Where(e => e.Name.LocalName == "text").Select(e => e.Value.Trim() + " ")).Trim();
                if (onclick != null)
                {
                    LinkLabel link = new LinkLabel { Name = (string)element.Attribute("id") ?? string.Empty, Text = text, Tag = onclick, AutoSize = true, Location = Place(element) };
                    link.LinkClicked += (s, e) => execExpression((string)((Control)s).Tag);
                    Controls.Add(link);
                }
                else if (element.Name.LocalName == "text" && !element.Ancestors().Any(a => a.Attribute("onclick") != null))
                {
                    Controls.Add(new Label { Text = element.Value.Trim(), AutoSize = true, Location = Place(element) });
                }
            }
            ResumeLayout();
        }

        private static Point Place(XElement element)
        {
            XElement placed = new[] { element }.Concat(element.Descendants()).FirstOrDefault(e => e.Attribute("x") != null);
            if (placed == null)
            {
                return Point.Empty;
            }
            return new Point((int)Number((string)placed.Attribute("x")), (int)Number((string)placed.Attribute("y")));
        }

        private static double Number(string value)
        {
            double number;
            return double.TryParse(Regex.Match(value ?? "0", @"-?\d+(\.\d+)?").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? number : 0;
        }

        private static void Invoke(object target, string methodName, string arguments)
        {
            object[] values = Argument.Matches(arguments).Cast<Match>().Select(m =>
                m.Groups["s"].Success ? Regex.Unescape(m.Groups["s"].Value)
                : m.Groups["b"].Success ? (object)(m.Groups["b"].Value == "true")
                : double.Parse(m.Groups["n"].Value, CultureInfo.InvariantCulture)).ToArray();
            MethodInfo method = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == values.Length);
            if (method == null)
            {
                throw new MissingMethodException(target.GetType().Name, methodName);
            }
            ParameterInfo[] parameters = method.GetParameters();
            method.Invoke(target, values.Select((v, i) => Convert.ChangeType(v, parameters[i].ParameterType, CultureInfo.InvariantCulture)).ToArray());
        }
    }
}
