using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Tallatix.BusinessComponents.Core.Objects
{
	/// <summary>
	/// A typed binding list containing <c>TabelBusinessObjects</c> representing
	/// the hierarchy of display objects in a CheckList.
	/// </summary>
	public class TabelBusinessObjectCollection :
		BindingList<ITabelBusinessObject>,
		ITabelBusinessObjectCollection
	{
		#region Members

		/// <summary>
		/// Next id to hand out; it starts at 1 and only grows, leaving -1 free to mean no parent or
		/// not found. Add(f1), Add(f2), Add(c1, f1) give ids 1, 2 and 3, with c1's parent set to 1.
		/// </summary>
		int id;
		//_Ids maps each objekt to its id
		Dictionary<object, Int32> _Ids;
		//_Objects maps each object to its corresponding tabel object
		Dictionary<object, ITabelBusinessObject> _Objects;

		#endregion

		#region Constructors

		public TabelBusinessObjectCollection()
			: base (){
			_Ids = new Dictionary<object, int>();
			_Objects = new Dictionary<object, ITabelBusinessObject>();
			id = 1;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Returns true if displayObj exists in this list
		/// </summary>
		/// <param name="displayObj">object to check</param>
		/// <returns><c>true</c> if object displayObj was found,
		/// otherwise <c>false</c></returns>
		public bool ContainsDisplayObj(object displayObj) {
			return _Objects.ContainsKey(displayObj);
		}

		/// <summary>
		/// Inserts a display object after another one.
		/// </summary>
		/// <param name="displayObj">The display object to insert</param>
		/// <param name="parentObj">Its parent object, or <c>null</c> if it has no parent</param>
		/// <param name="afterObj">The object to insert it after, or <c>null</c> to append it at the end</param>
		/// <param name="imageId">The ID of the deselected image in its image collection</param>
		/// <param name="selectedImageId">The ID of the selected image in its image collection</param>
		/// <param name="getDisplayValue">The method to get the text on the object with</param>
		/// <example>
		/// InsertAfter(f1, null, null) will result in
		/// ->f1
		/// 
		/// InsertAfter(f2, null, f1) will result in
		/// ->f1
		/// ->f2
		/// 
		/// InsertAfter(c1, f1, null) will result in
		/// ->f1
		/// -->c1
		/// ->f2
		/// 
		/// InsertAfter(c2, f1, c1) will result in
		/// ->f1
		/// -->c1
		/// -->c2
		/// ->f2
		/// 
		/// </example>
		public void InsertAfter(
			object displayObj,
			object parentObj,
			object afterObj,
			int imageId,
			int selectedImageId,
			GetDisplayValue getDisplayValue)
		{

			// A null or unknown parent gives -1, the same as a top-level entry, rather than an
			// error.
			int parent = -1;
			if (parentObj != null)
				if (_Ids.ContainsKey(parentObj))
					parent = _Ids[parentObj];
			// Adding the same display object again overwrites both maps, so lookups return the
			// newest entry while the older one stays in the list.
			_Ids[displayObj] = id;

			TabelBusinessObject o = new TabelBusinessObject(id++, parent, imageId, selectedImageId, displayObj, getDisplayValue);

			// afterObj must already be in the list, or the lookup throws KeyNotFoundException.
			// Inserting at its index plus one places the new item right after it and shifts later
			// items down.
			if (afterObj != null)
				this.Insert(this.IndexOf(_Objects[afterObj]) + 1, o);
			else
				this.Add(o);

			_Objects[displayObj]=o;
		}

		/// <summary>
		/// Adds a display object to this list
		/// </summary>
		/// <param name="displayObj">The display object to insert</param>
		/// <param name="parentObj">Its parent object, or <c>null</c> if it has no parent</param>
		/// <param name="imageId">The ID of the deselected image in its image collection</param>
		/// <param name="selectedImageId">The ID of the selected image in its image collection</param>
		/// <param name="getDisplayValue">The method to get the text on the object with</param>
		/// <example>
		/// Add(f1, null) will result in
		/// ->f1
		/// 
		/// Add(f2, null) will result in
		/// ->f1
		/// ->f2
		/// 
		/// Add(c1, f1) will result in
		/// ->f1
		/// ->f2
		/// -->c1
		/// 
		/// </example>
		public void Add(
			object displayObj,
			object parentObj,
			int imageId,
			int selectedImageId,
			GetDisplayValue getDisplayValue)
		{

			int parent=-1;
			if (parentObj != null)
				if (_Ids.ContainsKey(parentObj))
					parent = _Ids[parentObj];
			_Ids[displayObj] = id;

			TabelBusinessObject o = new TabelBusinessObject(id++, parent, imageId, selectedImageId, displayObj, getDisplayValue);

			// Always appends, so a child lands at the end rather than under its parent, as the
			// example shows.
			this.Add(o);

			_Objects[displayObj]=o;
		}

		/// <summary>
		/// Returns the Id for a given display object
		/// </summary>
		/// <param name="displayObj">Object to return the id for</param>
		/// <returns>The Id if it was found, otherwise -1</returns>
		public int GetId(object displayObj){
			if (_Ids.ContainsKey(displayObj))
				return _Ids[displayObj];
			return -1;
		}
		/// <summary>
		/// Returns the display object for a given id
		/// </summary>
		/// <param name="displayId">Id to return the display object for</param>
		/// <returns>The display object if it was found, otherwise <c>null</c></returns>
		public object GetDisplayObj(int displayId)
		{
			object displayObj = null;
			// Linear scan; each id is handed out once, so at most one key matches.
			foreach (KeyValuePair<object, int> kvp in _Ids) {
				if (kvp.Value == displayId) {
					displayObj = kvp.Key;
				}
			}
			return displayObj;
		}

		#endregion
	}
}
