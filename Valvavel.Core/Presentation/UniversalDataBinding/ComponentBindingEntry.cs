// Own code: the universal data binding that the frame's views and presenters use, written from its callers.
using System;

namespace Valvavel.Core.Presentation.UniversalDataBinding
{
    /// <summary>
    /// One entry of a control's binding text "ControlProperty=ModelPath", the model path naming the binding
    /// first and then its properties, separated by <see cref="PropertyDelimenter"/>.
    /// </summary>
    public class ComponentBindingEntry
    {
        public const char PropertyDelimenter = '.';
        public const char EntryDelimiter = ';';

        public ComponentBindingEntry(string controlProperty, string modelPath)
        {
            ControlProperty = controlProperty;
            ModelPath = modelPath;
        }

        public string ControlProperty { get; private set; }

        public string ModelPath { get; private set; }

        /// <summary>
        /// The first segment of the model path.
        /// </summary>
        public string BindingName
        {
            get
            {
                int index = ModelPath.IndexOf(PropertyDelimenter);
                return index < 0 ? ModelPath : ModelPath.Substring(0, index);
            }
        }

        public static ComponentBindingEntry[] Parse(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return new ComponentBindingEntry[0];
            }
            return Array.ConvertAll(text.Split(new[] { EntryDelimiter }, StringSplitOptions.RemoveEmptyEntries), entry =>
            {
                int index = entry.IndexOf('=');
                if (index <= 0)
                {
                    throw new FormatException("A binding entry must read ControlProperty=ModelPath: " + entry);
                }
                return new ComponentBindingEntry(entry.Substring(0, index).Trim(), entry.Substring(index + 1).Trim());
            });
        }
    }
}
