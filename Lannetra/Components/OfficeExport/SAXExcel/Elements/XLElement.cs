using Lannetra.Components.OfficeExport.SAXExcel.Interfaces;

namespace Lannetra.Components.OfficeExport.SAXExcel.Elements
{
	/// <summary>
	/// Base of the style elements: the id is looked up (or appended) once, then kept.
	/// </summary>
	internal abstract class XLElement : IXLElement
	{
		private uint _id;

		/// <summary>
		/// True once the element has an id in its collection.
		/// </summary>
		public bool Saved { get; private set; }

		public uint Id
		{
			get { return GetId(); }
		}

		public uint GetId()
		{
			if (!Saved)
			{
				_id = GetIdInternal();
				Saved = true;
			}
			return _id;
		}

		public uint Append()
		{
			_id = AppendInternal();
			Saved = true;
			return _id;
		}

		protected abstract uint GetIdInternal();

		protected abstract uint AppendInternal();
	}
}
