/*
 * Abstract base for nodes that sit in two parallel hierarchies: each node points upward through
 * DefinitionParent and PresentationParent, and holds its children in a list. Only Value and
 * ReadOnly raise PropertyChanged, passing the old and new values through OnPropertyChanged.
 * Subclasses implement Clone, and CopyTo copies the shared fields into a target and deep-clones
 * the children beneath it. Descendants walks down the child lists and Ascendants walks up the
 * presentation parents. The two level properties are computed on first read and then cached.
 */
#define CODE_ANALYSIS
using EBalanceData.Common;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Xml.Linq;
using DefinitionSubstGroupType = EBalanceData.Model.Enums.SubstGroupType;
using ElementType = EBalanceData.Model.Enums.ElementType;
using ComplexElementType = EBalanceData.Model.Enums.ComplexElementType;
using PeriodType = EBalanceData.Model.Enums.PeriodType;

namespace EBalanceData.Model
{
	[SuppressMessage("Microsoft.Design", "CA1012:AbstractTypesShouldNotHaveConstructors")]
	[KnownType(typeof(GcdElement))]
	[KnownType(typeof(GaapElement))]
	[KnownType(typeof(GcdElementWithOptions))]
	[KnownType(typeof(StatementOfChangesGross))]
	[KnownType(typeof(StatementOfChangesShortGross))]
	[KnownType(typeof(StatementOfChangesNet))]
	[KnownType(typeof(EquityAccount))]
	[KnownType(typeof(ChangesFixedAssets))]
	[DataContract]
	public abstract class BaseTreeNode : INotifyPropertyChanged, System.ICloneable
	{
		protected BaseTreeNode()
		{
			// The list starts empty, so Descendants, Reset and CopyTo can iterate a freshly built
			// node without extra checks.
			_children = new List<BaseTreeNode>();
		}

		#region Properties

		public event PropertyChangedEventHandler PropertyChanged;
		public XNamespace Namespace { get; set; }
		[DataMember]
		public int Key { get; set; }
		[DataMember]
		public string Name { get; set; }
		[DataMember]
		public string DisplayName { get; set; }
		[DataMember]
		public object Value
		{
			get
			{
				return _value;
			}
			set
			{
				// For object this is a reference comparison, so two separately boxed 5s count as
				// different and still raise the event.
				if (_value != value)
				{
					var oldValue = _value;
					_value = value;
					OnPropertyChanged("Value", oldValue, _value);
				}
			}
		}
		[DataMember]
		public string Text
		{
			get
			{
				return _text;
			}
			set
			{
				_text = value;
			}
		}

		[DataMember]
		public string Id { get; set; }
		[DataMember]
		public bool ReadOnly
		{
			get
			{
				return _readOnly;
			}
			set
			{
				if (_readOnly != value)
				{
					var oldValue = _readOnly;
					_readOnly = value;
					OnPropertyChanged("ReadOnly", oldValue, _readOnly);
				}
			}
		}
		[DataMember]
		public bool Required { get; set; }
		[DataMember]
		public bool IsExtraElement { get; set; }
		[DataMember]
		public bool HasChildren { get; set; }
		[DataMember]
		public List<BaseTreeNode> children
		{
			get
			{
				return _children;
			}
			set
			{
				_children = value;
			}
		}
		
		public BaseTreeNode DefinitionParent { get; set; }
		/// <summary>
		/// A node without a definition parent yields an empty string rather than null.
		/// </summary>
		public string DefinitionParentId => DefinitionParent == null ? "" : DefinitionParent.Id;
		private BaseTreeNode _presentationParent;
		public BaseTreeNode PresentationParent
		{
			get
			{
				return _presentationParent;
			}
			set
			{
				_presentationParent = value;
				// The name is captured at assignment, so a later rename of the parent is not
				// reflected here.
				PresentationParentName = value == null ? string.Empty : value.Name;
			}
		}
		public string PresentationParentId => PresentationParent == null ? "" : PresentationParent.Id;
		[DataMember]
		public int PresentationParentKey
		{
			get
			{
				return PresentationParent == null ? default(int) : PresentationParent.Key;
			}
			// The setter discards its value, so deserialization accepts the member but cannot
			// restore the parent link; the getter returns 0 when there is no parent.
			set
			{
			}
		}
		[DataMember]
		public string PresentationParentName { get; private set; }
		/// <summary>
		/// Only the direct parent is prefixed, e.g. parent Id "A" and own Id "B" give "A_B", not
		/// the full ancestor path.
		/// </summary>
		public virtual string UniqueDefinitionId => DefinitionParent == null ? Id : DefinitionParent.Id + "_" + Id;
		public virtual string UniquePresentationId =>  PresentationParent == null ? Id : PresentationParent.Id + "_" + Id;
		public bool Nillable { get; set; }
		public DefinitionSubstGroupType SubstGroupType { get; set; }
		[DataMember]
		public ElementType ElementType { get; set; }
		[DataMember]
		public ComplexElementType ComplexElementType { get; set; }
		public PeriodType PeriodType { get; set; }
		[DataMember]
		public FiscalReference FiscalReference { get; set; }
		public int DefinitionLevel
		{
			get
			{
				// -1 means not computed yet. A root gives 0 and a child of a root gives 1, and the
				// result is not recomputed if DefinitionParent changes afterwards.
				if (_definitionLevel == -1)
				{
					_definitionLevel++;   //own level
					var parent = DefinitionParent;
					while (parent != null)
					{
						_definitionLevel++; //parent level
						parent = parent.DefinitionParent;
					}
				}
				return _definitionLevel;
			}
		}
		public int PresentationLevel
		{
			get
			{
				// The same sentinel and counting as DefinitionLevel, following PresentationParent
				// instead.
				if (_presentationLevel == -1)
				{
					_presentationLevel++;    //own level
					var parent = PresentationParent;
					while (parent != null)
					{
						_presentationLevel++; //parent level
						parent = parent.PresentationParent;
					}
				}
				return _presentationLevel;
			}
		}
        #endregion

		#region IClonable Members
		public abstract object Clone();

		/// <summary>
		/// This will be implemented in the derived classes to return the 
		///	clone from the Clone method.
		/// </summary>
		/// <returns>
		/// A new BaseTreeNode object that is an exact copy of the current instance.
		/// </returns>
		protected abstract BaseTreeNode CreateClone();

		/// <summary>
		/// Protected clone method to handle the shallow copying
		/// </summary>
		/// <param name="baseTreeNode">
		/// BaseTreeNode to clone.
		/// </param>
		protected virtual void CopyTo(BaseTreeNode baseTreeNode)
		{
			if (baseTreeNode != null)
			{
				// Parents, FiscalReference and Value are copied as references. Because Value and
				// ReadOnly are assigned through their properties, this can raise PropertyChanged
				// on the target. The level caches are not copied, so the target computes its own.
				baseTreeNode.ComplexElementType = ComplexElementType;
				baseTreeNode.DefinitionParent = DefinitionParent;
				baseTreeNode.DisplayName = DisplayName;
				baseTreeNode.ElementType = ElementType;
				baseTreeNode.FiscalReference = FiscalReference;
				baseTreeNode.Namespace = Namespace;
				baseTreeNode.Id = Id;
				baseTreeNode.Key = Key;
				baseTreeNode.Name = Name;
				baseTreeNode.Nillable = Nillable;
				baseTreeNode.PeriodType = PeriodType;
				baseTreeNode.PresentationParent = PresentationParent;
				baseTreeNode.PresentationParentName = PresentationParentName;
				baseTreeNode.ReadOnly = ReadOnly;
				baseTreeNode.Required = Required;
				baseTreeNode.SubstGroupType = SubstGroupType;
				baseTreeNode.Text = Text;
				baseTreeNode.Value = Value;
				baseTreeNode.HasChildren = HasChildren;
				// The target gets a fresh list and never shares the source's list. Null entries
				// are dropped, and each child's own Clone recursively copies its subtree.
				baseTreeNode.children = new List<BaseTreeNode>();
                foreach (var node in children)
				{
					if (node != null)
					{
						var clone = (BaseTreeNode)node.Clone();
						// The copy would otherwise still point at the source node, so it is
						// reattached to the new parent.
						clone.PresentationParent = baseTreeNode;
						baseTreeNode.children.Add(clone);
					}
				}
			}
		}
		#endregion

		#region Iterators
		/// <summary>
		/// Iterator to flatten the complete tree
		/// </summary>
		/// <returns>Self and children</returns>
		public IEnumerable<BaseTreeNode> Descendants()
		{
			// Pre-order depth-first, e.g. root R with children A (holding B) and C yields R, A, B,
			// C.
			yield return this;
			foreach (var tree in children)
			{
				foreach (var e in tree.Descendants())
				{
					yield return e;
				}
			}
		}
		/// <summary>
		/// Iterator to flatten the complete tree
		/// </summary>
		/// <returns>Self and parents (presentation)</returns>
		public IEnumerable<BaseTreeNode> Ascendants()
		{
			// The sequence begins with the node itself and ends at the presentation root.
			yield return this;
			var parent = PresentationParent;
			while (parent != null)
			{
				yield return parent;
				parent = parent.PresentationParent;
			}
		}
		#endregion

		/// <summary>
		/// Recursivly sets the value of all children to empty.
		/// Most common use: HGB / IFRS switch on report (de)selection in GUI.
		/// </summary>
		public virtual void Reset()
		{
			// Nodes read back an empty string afterwards, not null. Subclasses overriding Reset
			// can add their own clearing.
			this.Value = string.Empty;
			foreach (var child in this._children)
			{
				child.Reset();
			}
		}

		protected void OnPropertyChanged<T>(string name, T oldValue, T newValue)
		{
			// Copying the delegate first keeps the null check and the call on the same handler
			// list, even if a handler unsubscribes in between.
			var changed = this.PropertyChanged;
			if (changed != null)
			{
				changed(this, new PropertyChangedExtendedEventArgs<T>(name, oldValue, newValue));
			}
		}

        #region Class members

		private List<BaseTreeNode> _children;
		#endregion

		#region Private members
		/// <summary>
		/// -1 marks a level not yet computed by DefinitionLevel or PresentationLevel.
		/// </summary>
		private int _definitionLevel = -1;
		private int _presentationLevel = -1;

		private object _value;
		private bool _readOnly;
		private string _text;
        #endregion
    }
}
