// Coclass and event interfaces of the garrilor type library that the interop files name and do not
// hold. Each coclass interface carries the IID of the coclass's default interface; the event
// interfaces declare the events that their event providers add and remove.
namespace garrilor
{
	using System.Runtime.InteropServices;

	[ComImport, Guid("5480521E-4EEB-11D3-B28C-00A024A8131E"), CoClass(typeof(LxBLZClass))]
	public interface LxBLZ : _DLxBLZ, _DLxBLZEvents_Event
	{
	}

	[ComImport, Guid("D0FAF03B-9D56-4002-9001-B277494BAA41"), CoClass(typeof(LxIBAN_BIC_GeneratorClass))]
	public interface LxIBAN_BIC_Generator : _DLxIBANBICGenerator, _DLxIBANBICGeneratorEvents_Event
	{
	}

	[ComImport, Guid("8478ED97-E9FF-4BC9-9B39-D7FCFC7A0D7A"), CoClass(typeof(LxBlz_EventBusClass))]
	public interface LxBlz_EventBus : _DLxBlzEventBus
	{
	}

	[ComEventInterface(typeof(_DLxBLZEvents), typeof(_DLxBLZEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
	public interface _DLxBLZEvents_Event
	{
		event _DLxBLZEvents_ClickEventHandler Click;
		event _DLxBLZEvents_AfterModifiedEventHandler AfterModified;
	}

	[ComEventInterface(typeof(_DLxIBANBICGeneratorEvents), typeof(_DLxIBANBICGeneratorEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
	public interface _DLxIBANBICGeneratorEvents_Event
	{
		event _DLxIBANBICGeneratorEvents_DataGeneratedEventHandler DataGenerated;
	}

	internal sealed partial class _DLxBLZEvents_EventProvider
	{
		event _DLxBLZEvents_ClickEventHandler _DLxBLZEvents_Event.Click
		{
			add { add_Click(value); }
			remove { remove_Click(value); }
		}

		event _DLxBLZEvents_AfterModifiedEventHandler _DLxBLZEvents_Event.AfterModified
		{
			add { add_AfterModified(value); }
			remove { remove_AfterModified(value); }
		}
	}

	internal sealed partial class _DLxIBANBICGeneratorEvents_EventProvider
	{
		event _DLxIBANBICGeneratorEvents_DataGeneratedEventHandler _DLxIBANBICGeneratorEvents_Event.DataGenerated
		{
			add { add_DataGenerated(value); }
			remove { remove_DataGenerated(value); }
		}
	}

	public partial class LxBLZClass
	{
		public virtual extern event _DLxBLZEvents_ClickEventHandler Click;
		public virtual extern event _DLxBLZEvents_AfterModifiedEventHandler AfterModified;
	}

	public partial class LxIBAN_BIC_GeneratorClass
	{
		public virtual extern event _DLxIBANBICGeneratorEvents_DataGeneratedEventHandler DataGenerated;
	}
}
