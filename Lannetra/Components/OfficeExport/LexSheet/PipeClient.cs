using System.IO;
using System.IO.Pipes;
using System.Text;

namespace Lannetra.Components.OfficeExport.LexSheet {
    /// <summary>
    /// Sends one message to a named pipe on this machine (the file purger's channel).
    /// </summary>
    internal class PipeClient {
        /// <summary>
        /// Connects within timeOut milliseconds, writes the message as UTF-16 and closes; a
        /// TimeoutException or IOException goes to the caller.
        /// </summary>
        public void Send(string message, string pipeName, int timeOut) {
            using (var pipe = new NamedPipeClientStream(".", pipeName, PipeDirection.Out)) {
                pipe.Connect(timeOut);
                var buffer = Encoding.Unicode.GetBytes(message);
                pipe.Write(buffer, 0, buffer.Length);
                pipe.Flush();
            }
        }
    }
}
