/*
 * Event data that carries one untyped Key, which handlers can read or replace.
 */
using System;

namespace Tallatix.BusinessComponents.Core.Objects
{
	public class KeyChangingEventArgs : EventArgs
	{
		private object _key;

		public object Key
		{
			get { return _key; }
			set { _key = value; }
		}
	}
}
