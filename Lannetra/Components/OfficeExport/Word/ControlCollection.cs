/*
 * Read-only view over a list of controls with case-insensitive lookup by name. Control swaps in a
 * new InternalList to refresh the view without creating a new collection.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Lannetra.Components.OfficeExport.Word
{
    public sealed class ControlCollection : IEnumerable<Control>
    {
        public ControlCollection(IEnumerable<Control> controls)
        {           
            FxWord.Check.IsNotNull(controls, "controls");

            // Copies the input, so later changes to the source sequence don't show here.
            this.InternalList = new List<Control>(controls);
        }

        internal List<Control> InternalList { get; set; }
        
        public Control this[string name]
        {
            get { return this.GetByName(name); }
        }

        public IEnumerable<T> GetByName<T>(string name) where T : Control
        {
            // Requires an exact type match, so a subclass of T is not returned.
            return this.InternalList.Where(i => string.Compare(i.Name, name, System.StringComparison.OrdinalIgnoreCase) == 0 && i.GetType() == (typeof(T))).Cast<T>();
        }

        public Control GetByName(string name)
        {
            // Returns the first match, or null when no name matches.
            return this.InternalList.FirstOrDefault(i => string.Compare(i.Name, name, System.StringComparison.OrdinalIgnoreCase) == 0);
        }

        public IEnumerator<Control> GetEnumerator()
        {
            return this.InternalList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
