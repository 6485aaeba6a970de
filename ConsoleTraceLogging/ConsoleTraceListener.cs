/*
 * Sends trace output to the console: every overload funnels into Write(message, category), which
 * prints two looked-up strings around the category and then the message.
 */
namespace ConsoleTraceLogging
{
	internal class ConsoleTraceListener : System.Diagnostics.TraceListener
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void WriteLine(string message)
		{
			// Appends looked-up string 1458, then goes through Write(message), so the category is
			// empty.
			Write(message + EncodedStrings.Get(1458));
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Write(string message)
		{
			// With an empty category, the two looked-up strings appear next to each other before
			// the message.
			Write(message, "");
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Write(string message, string category)
		{
			System.Console.Write(EncodedStrings.Get(1464) + category + EncodedStrings.Get(1472) + message);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void WriteLine(string message, string category)
		{
			// Adds the same suffix as the one-argument WriteLine but keeps the caller's category.
			Write(message + EncodedStrings.Get(1458), category);
		}
	}
}
