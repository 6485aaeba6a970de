namespace ConsoleTraceLogging
{
	internal class ConsoleTraceListener : System.Diagnostics.TraceListener
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void WriteLine(string b)
		{
			Write(b + EncodedStrings.Get(1458));
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Write(string b)
		{
			// Messages without a category still get the prefix, with an empty category.
			Write(b, "");
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Write(string b, string c)
		{
			// Every overload ends here, so each message gets exactly one category prefix.
			System.Console.Write(EncodedStrings.Get(1464) + c + EncodedStrings.Get(1472) + b);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void WriteLine(string b, string c)
		{
			// The suffix is appended before delegating, so the prefix stays at the start.
			Write(b + EncodedStrings.Get(1458), c);
		}
	}
}
