/*
 * Lets the composite UI framework add and remove MenuItem objects on a Menu. The factory wraps any
 * Menu in a MenuUIAdapter and rejects other elements, and the adapter forwards each call to the
 * menu, returning the added item unchanged.
 */
using System;
using System.Collections.Generic;

using Tallatix.ApplicationFrame.CompositeUI.UIElements;
using Tallatix.ApplicationFrame.CompositeUI.Utility;


namespace Tallatix.ApplicationFrame.Infrastructure
{
	public class MenuAdapterFactory : IUIElementAdapterFactory
	{
		public IUIElementAdapter GetAdapter(object uiElement)
		{
			Menu menu = uiElement as Menu;
			if (menu != null)
				return new MenuUIAdapter(menu);

			// Any object that Supports rejects throws here.
			throw new ArgumentException("uiElement is not valid.");
		}

		public bool Supports(object uiElement)
		{
			return (uiElement is Menu);
		}
	}

	public class MenuUIAdapter : UIElementAdapter<MenuItem>
	{
		Menu menu;

		public MenuUIAdapter( Menu menu )
		{
			Guard.ArgumentNotNull(menu, "menu");

			this.menu = menu;
		}

		override protected MenuItem	Add( MenuItem uiElement )
		{
			if (menu == null)
				throw new InvalidOperationException();

			menu.Add(uiElement);

			return uiElement;
		}

		protected override void Remove(MenuItem uiElement)
		{
			if (menu == null)
				throw new InvalidOperationException();

			menu.Remove(uiElement);
		}
	}
}
