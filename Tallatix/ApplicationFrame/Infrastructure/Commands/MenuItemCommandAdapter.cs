using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Tallatix.ApplicationFrame.CompositeUI.Commands;

namespace Tallatix.ApplicationFrame.Infrastructure.Commands
{
	/// <summary>
	/// Command adapter for MenuItem items.
	/// </summary>
	public class MenuItemCommandAdapter : EventCommandAdapter<MenuItem>
    {

        /// <summary>
        /// Creates an adapter with no menu item attached. Items added later follow the command
        /// state.
        /// </summary>
        public MenuItemCommandAdapter()
            : base()
        { }

        /// <summary>
		/// Create new MenuItemCommandAdapter.
		/// </summary>
		public MenuItemCommandAdapter(MenuItem button, String eventName)
			: base(button, eventName)
		{ }

		/// <summary>
		/// Sets <see cref="MenuItem.Enabled" /> in accordance with <paramref name="command" />'s state.
		/// </summary>
		/// <param name="command">Command object that's changed.</param>        
		protected override void OnCommandChanged(Command command)
		{
			base.OnCommandChanged(command);

			// Every attached menu item follows the command. Any status other than Enabled disables
			// the item, and visibility is never changed.
			foreach (KeyValuePair<MenuItem, List<String>> pair in Invokers)
			{
				pair.Key.Enabled = (command.Status == CommandStatus.Enabled);
			}
		}
	}
}
