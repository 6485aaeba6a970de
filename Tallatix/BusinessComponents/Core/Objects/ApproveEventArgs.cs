/*
 * Event data that carries one Approval value, which handlers can read or replace.
 */
using System;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Core.Objects
{
	public class ApproveEventArgs : EventArgs
	{
		private Approval _approval;

		public Approval Approval
		{
			get { return _approval; }
			set { _approval = value; }
		}
	}
}
