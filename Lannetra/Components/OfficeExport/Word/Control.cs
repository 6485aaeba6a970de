/*
 * Base for the controls that wrap an element of a Word document. It keeps the document, the
 * element, the names and the parent link, plus a key-value store for per-control values and views
 * of children and descendants. Descendants and Childs are rebuilt on every access from the
 * document's control list by following ParentControl links, so they reflect controls added or
 * removed since the last read. Subclasses implement Process to write their values into the
 * element.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using DocumentFormat.OpenXml;

namespace Lannetra.Components.OfficeExport.Word
{
    public abstract class Control
    {
        /// <summary>
        /// Reused across accesses, so a held reference sees the latest list once Childs is read
        /// again.
        /// </summary>
        private ControlCollection _childControlCollection;

        private ControlCollection _descendantControlCollection;

        #region Constructors

        /// <summary>
        /// Leaves Data and the other properties unset, so GetData and SetData fail on an instance
        /// made this way.
        /// </summary>
        internal Control()
        {
        }

        /// <summary>
        /// Name and typeName must be non-blank; title, tag and parentControl may be null.
        /// </summary>
        protected Control(Document document, OpenXmlElement openXmlElement, string name, string typeName, string title, string tag, Control parentControl)
        {
            FxWord.Check.IsNotNull(document, "document");
            FxWord.Check.IsNotNull(openXmlElement, "sdtBlock");
            FxWord.Check.IsNullOrWhiteSpace(name, "name");
            FxWord.Check.IsNullOrWhiteSpace(typeName, "typeName");

            Document = document;
            XmlElement = openXmlElement;
            Title = title;
            Tag = tag;
            ParentControl = parentControl;
            Name = name;
            TypeName = typeName;

            Data = new Dictionary<string, object>();
        }

        #endregion Constructors

        #region Properties

        public bool LineBreak { get; set; }

        public ControlCollection Childs
        {
            get
            {
                // Reading Childs also rebuilds Descendants, then keeps only the entries whose
                // parent is this control.
                var childs = Descendants.Where(c => c.ParentControl == this).ToList();

                if (this._childControlCollection == null)
                {
                    this._childControlCollection = new ControlCollection(childs);
                }
                else
                {
                    this._childControlCollection.InternalList = childs;
                }

                return this._childControlCollection;
            }
        }

        public ControlCollection Descendants
        {
            get
            {
                var descendantList = new List<Control>();

                // Order is direct children first, then each child's whole subtree in turn: for
                // example c1, c2, then c1's descendants, then c2's.
                this.AddChildsRecursive(this, descendantList);

                if (this._descendantControlCollection == null)
                {
                    this._descendantControlCollection = new ControlCollection(descendantList);
                }
                else
                {
                    this._descendantControlCollection.InternalList = descendantList;
                }

                return this._descendantControlCollection;
            }
        }

        public Document Document { get; protected set; }

        public string Name { get; protected set; }

        public Control ParentControl { get; protected set; }

        internal OpenXmlElement XmlElement { get; set; }

        public string Tag { get; protected set; }

        public string Title { get; protected set; }

        public string TypeName { get; protected set; }

        #endregion Properties

        #region Methods

        public void Delete()
        {
            this.Document.Delete(this);
        }

        public T GetData<T>(string key)
        {
            // A missing key yields default(T), for example null for a string; a stored value of
            // another type makes the cast throw InvalidCastException.
            if (this.Data.ContainsKey(key))
            {
                return (T)this.Data[key];
            }

            return default(T);
        }

        public void Remove()
        {
            this.Document.Remove(this);
        }

        public void SetData(string key, object value)
        {
            // Overwrites an existing key, because Add would throw on a duplicate.
            if (this.Data.ContainsKey(key))
            {
                this.Data[key] = value;
                return;
            }

            this.Data.Add(key, value);
        }

        [SuppressMessage("Microsoft.Naming","CA1721:PropertyNamesShouldNotMatchGetMethods")]
        protected IDictionary<string, object> Data { get; private set; }

        private void AddChildsRecursive(Control control, List<Control> controls)
        {
            FxWord.Check.IsNotNull(control, "control");
            FxWord.Check.IsNotNull(controls, "controls");

            // Scans all document controls for each visited control, matching the parent with
            // Equals.
            var childs = this.Document.Controls.Where(c => control.Equals(c.ParentControl));

            controls.AddRange(childs);

            childs.ToList().ForEach(c => this.AddChildsRecursive(c, controls)); 
        }

        public abstract void Process();

        #endregion Methods
    }
}
