/*
 * Holds the state of one menu entry and announces changes: setting Enabled or Visible raises
 * EnableChanged or VisibleChanged, even when the value is unchanged, while the constructor and the
 * other setters raise nothing. DoClick raises Click, and UpdateMenuItem, used as an
 * EventArgs<string> handler, shows the entry only while the incoming string equals the description
 * registered for its depending active document.
 */
using Tallatix.ApplicationFrame.Infrastructure;
using System;
namespace Tallatix.ApplicationFrame.Infrastructure
{
	public class MenuItem
	{
		private bool _enabled;
		private bool _visible;
		private MenuItemType _type;
		private string _caption;
		private MenuItemPosition _position;

		/// <summary>
		/// Key into ActiveDocumentDescriptor.ActiveDocumentDescriptions; when null or empty,
		/// UpdateMenuItem leaves visibility untouched.
		/// </summary>
		private string _dependingAciveDocument;
		private string _parentMenuItem;
		private string _positionMenuItem;


		public bool Enabled
		{
			get { return _enabled; }
			set {
				_enabled = value;
				if(EnableChanged != null)
				    EnableChanged(this, new EventArgs());
			}
		}
		public MenuItemType Type
		{
			get { return _type; }
		}
		public bool Visible
		{
			get { return _visible; }
			set {
			    _visible = value;
				if (VisibleChanged != null)
				    VisibleChanged(this, new EventArgs());
			}
		}
		public string Caption
		{
			get { return _caption; }
			set { _caption = value; }
		}
		public MenuItemPosition Position
		{
			get { return _position; }
			set { _position = value; }
		}
		public string DependingActiveDocument
		{
			get { return _dependingAciveDocument; }
			set { _dependingAciveDocument = value; }
		}
		public string ParentMenuItem
		{
			get { return _parentMenuItem; }
			set { _parentMenuItem = value; }
		}
		public string PositionMenuItem
		{
			get { return _positionMenuItem; }
			set { _positionMenuItem = value; }
		}


		public event EventHandler Click;
		public event EventHandler EnableChanged;
		public event EventHandler VisibleChanged;

		public void DoClick()
		{
			if (Click != null)
				Click(this, new EventArgs());
		}

		public void UpdateMenuItem(object sender, EventArgs<string> e)
		{
			if (!String.IsNullOrEmpty(_dependingAciveDocument))
			{
				// The dictionary indexer throws KeyNotFoundException for a key without a
				// description; a null e.Data compares unequal and hides the entry.
				if (ActiveDocumentDescriptor.ActiveDocumentDescriptions[_dependingAciveDocument].Equals(e.Data))
					Visible = true;
				else
					Visible = false;
			}
		}

		public MenuItem(string caption, bool enabled, bool visible, MenuItemType menuItemType, MenuItemPosition position, string parentMenuItem, string positionMenuItem, string dependingActiveDocumentClassName)
		{
			_caption = caption;
			_enabled = enabled;
			_visible = visible;
			_position = position;
			_type = menuItemType;
			_parentMenuItem = parentMenuItem;
			_positionMenuItem = positionMenuItem;
			_dependingAciveDocument = dependingActiveDocumentClassName;
		}
	}
}
