/*
 * Keeps browser-style back/forward history as a list plus a current index, with -1 meaning nothing
 * is current. Add first drops every entry after the current one and then appends, so a new
 * navigation after moving back discards the forward entries. MoveBack and MoveForward only shift
 * the index and return the entry there. Each change and each CurrentItem read is logged through
 * the owning form's DebugOut.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace Tallatix.Common.UI.PortalWindow
{
	public class HistoryList
	{
		/// <summary>
		/// Position of the current entry; -1 after construction or Clear, otherwise between 0 and
		/// Count - 1.
		/// </summary>
		private int _currentIndex;
		private readonly List<HistoryItem> _collection;
		private readonly PortalWindowForm _portalwindow;

		public HistoryList(PortalWindowForm portalwindow)
		{
			_portalwindow = portalwindow;
			_currentIndex = -1;
			_collection = new List<HistoryItem>();
		}

		public void Add(HistoryItem item)
		{
			// Truncation runs even when the item is then suppressed, so the index stays on what is
			// now the last entry.
			RemoveFollowingCurrent();

			//only add one connection error entry
			if (item.NoConnectionEntry)
			{
				foreach (HistoryItem hist in _collection)
				{
					if (hist.NoConnectionEntry)
					{
						_portalwindow.DebugOut(OutputType.History, String.Format(CultureInfo.InvariantCulture,
							"Add History Item supressed because NoConnectionEntry already present: \n{0}",
							DumpHistory()));
						return;
					}
				}
			}

			_collection.Add(item);

			_portalwindow.DebugOut(OutputType.History, String.Format(CultureInfo.InvariantCulture,
				"Add History Item: \n{0}",
				DumpHistory()));

			_currentIndex = _collection.Count - 1;
		}

		public void RemoveFollowingCurrent()
		{
			if (_currentIndex < 0) return;

			// Number of entries behind the current one: with 5 entries and current index 1, count
			// is 3 and RemoveRange(2, 3) leaves 2 entries.
			int count = _collection.Count - (1 + _currentIndex);
			if (count > 0)
			{
				_collection.RemoveRange(_currentIndex + 1, count);
			}
		}

		public void Clear()
		{
			_collection.Clear();

			_portalwindow.DebugOut(OutputType.History, String.Format(CultureInfo.InvariantCulture,
				"Clear History List: \n{0}",
				DumpHistory()));

			_currentIndex = -1;
		}

		public int Count { get { return _collection.Count; } }

		public HistoryItem InitialItem
		{
			get
			{
				if (_collection.Count == 0) return null;
				return _collection[0];
			}
		}

		public String DumpHistory()
		{
			StringBuilder str = new StringBuilder();

			int count = 1;

			foreach (HistoryItem item in _collection)
			{
				// Lines are numbered from 1, one URL per line.
				str.Append(String.Format(CultureInfo.InvariantCulture,
					"{0}: {1}\n", count++, item.Url));
			}

			return str.ToString();
		}

		public HistoryItem CurrentItem
		{
			get
			{
				if (_currentIndex < 0) return null;
				if (_currentIndex >= _collection.Count) return null;

				// Every read of this property writes a log line, including the read inside
				// MoveBack and MoveForward.
				_portalwindow.DebugOut(OutputType.History, String.Format(CultureInfo.InvariantCulture,
					"CurrentItem: {0}",
					_collection[_currentIndex]));

				return _collection[_currentIndex];
			}
		}

		public bool CanMoveBack
		{
			get
			{
				if (_collection.Count == 0) return false;
				// Index 0 is the oldest entry, so there is nothing before it.
				if (_currentIndex <= 0) return false;
				return true;
			}
		}

		public bool CanMoveForward
		{
			get
			{
				if (_collection.Count == 0) return false;
				if (_currentIndex < (_collection.Count - 1)) return true;
				return false;
			}
		}

		public HistoryItem MoveBack()
		{
			// Throws instead of clamping, so callers must check CanMoveBack first; MoveForward
			// follows the same rule.
			if (!CanMoveBack) throw new InvalidOperationException("Impossible to move back");

			_currentIndex--;
			return CurrentItem;
		}

		public HistoryItem MoveForward()
		{
			if (!CanMoveForward) throw new InvalidOperationException("Impossible to move forward");

			_currentIndex++;
			return CurrentItem;
		}
	}
}
