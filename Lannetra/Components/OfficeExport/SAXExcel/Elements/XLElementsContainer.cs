using DocumentFormat.OpenXml;
using Lannetra.Components.OfficeExport.SAXExcel.Interfaces;

namespace Lannetra.Components.OfficeExport.SAXExcel.Elements
{
	/// <summary>
	/// A stylesheet collection (fonts, fills, cell formats); an element's id is its position in it.
	/// </summary>
	internal abstract class XLElementsContainer<TContainer, TElement> : IXLCollection<TElement>
		where TContainer : OpenXmlCompositeElement
		where TElement : OpenXmlElement
	{
		protected XLElementsContainer(TContainer container)
		{
			Container = container;
		}

		public TContainer Container { get; private set; }

		public uint Append(TElement element)
		{
			Container.Append(element);
			return UpdateCount() - 1;
		}

		public bool TryGetId(TElement element, out uint index)
		{
			index = 0;
			if (element == null)
				return false;
			var xml = element.OuterXml;
			foreach (var child in Container.ChildElements)
			{
				if (child.OuterXml.Equals(xml))
					return true;
				index++;
			}
			index = 0;
			return false;
		}

		/// <summary>
		/// Sets the collection's Count attribute and returns it.
		/// </summary>
		protected abstract uint UpdateCount();
	}
}
