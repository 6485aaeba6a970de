using System;
using System.Windows.Forms;

namespace Lannetra.Components.Elster.Objects.Helpers
{
    /// <summary>
    /// Runs an operation while the user is shown that it is pending (the wait cursor), and keeps its result.
    /// </summary>
    public sealed class PendingOperationStatusBar<T> : IDisposable
    {
        private readonly Cursor previousCursor = Cursor.Current;

        public T Result { get; private set; }

        public void StartOperation(Func<T> operation)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                Result = operation();
            }
            finally
            {
                Cursor.Current = previousCursor;
            }
        }

        public void Dispose()
        {
            Cursor.Current = previousCursor;
        }
    }
}
