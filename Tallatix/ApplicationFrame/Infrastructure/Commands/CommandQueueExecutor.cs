using System;
using System.Collections.Generic;
using System.Threading;
using Valvavel.Core.Diagnostics.Logging;

namespace Tallatix.ApplicationFrame.Infrastructure.Commands
{
	/// <summary>
	/// Diese Klasse ist für die Abarbeitung der in der Queue hinterlegten Anweisungen zuständig.
	/// Die Queue wird mithilfe eines Locks threadsicher abgefragt.
	/// Siehe auch <seealso cref="ICommand"/>
	/// </summary>
	public class CommandQueueExecutor : IDisposable
	{
		/// <summary>
		/// Wird bei jedem neuen Befehl über den <see cref="WaitHandle"/> gesetzt
		/// </summary>
		AutoResetEvent _newCommandsEvent = new AutoResetEvent(false);
		/// <summary>
		/// The event is auto-reset, so several Adds before one wait collapse into a single signal;
		/// Run therefore drains the whole queue rather than one command.
		/// </summary>
		public WaitHandle NewCommandWaitHandle { get { return _newCommandsEvent; } }

		Queue<ICommand> _commandQueue;
		object _lockObject = new object();

		/// <summary>
		/// Initialisiert eine Instanz der <see cref="CommandQueueExecutor"/> Klasse.
		/// </summary>
		public CommandQueueExecutor()
		{
			_commandQueue = new Queue<ICommand>();
		}

		/// <summary>
		/// Fügt einen neuen Befehl in die Queue ein.
		/// </summary>
		/// <param name="command">Der auszuführende Befehl</param>
		public void Add(ICommand command)
		{
			// Only the enqueue is locked; the signal is raised after the lock is released.
			lock (_lockObject)
			{
				_commandQueue.Enqueue(command);
			}
			//Signalisieren, dass ein neuer Command da ist.
			_newCommandsEvent.Set();
		}

		/// <summary>
		/// Die Queue wird solange abgearbeitet, wie TryGetNextCommand einen Befehl aus _commandQueue liefert
		/// Siehe: <see cref="_commandQueue"/>
		///        <see cref="TryGetNextCommand"/>
		/// </summary>
		public void Run()
		{
			Log<CommandQueueExecutor>.Debug("COMMANDQUEUE Run");
			ICommand command;
			// Commands added while Run is executing are picked up in the same call. A null command
			// added via Add looks like an empty queue and ends the loop.
			while (TryGetNextCommand(out command))
			{
				try
				{
					command.Execute();
				}
				catch (Exception ex)
				{
					// A failing command is logged by message only, does not stop the remaining
					// commands, and is still disposed below.
					Log<CommandQueueExecutor>.Error("COMMANDQUEUE Run: " + ex.Message);
				}

				//Commands, welche IDisposable implementieren, werden hier ebenfalls disposed
				IDisposable disposableCommand = command as IDisposable;
				if (disposableCommand != null) disposableCommand.Dispose();
			}
		}

		/// <summary>
		/// Der nächste Befehl in der Queue wird zurückgegeben und gelöscht. Ist die Queue leer, ist <paramref name="command"/> = null
		/// </summary>
		/// <param name="command">Der Befehl, welcher als nächstes auszuführen ist.</param>
		/// <returns>Gibt an, ob der Befehl gefunden wurde.</returns>
		bool TryGetNextCommand(out ICommand command)
		{
			command = null;
			// The lock covers only the dequeue, so Execute runs outside it and other threads can
			// keep adding.
			lock (_lockObject)
			{
				if (_commandQueue.Count > 0)
				{
					command = _commandQueue.Dequeue();
				}
			}
			return (command != null);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Gibt alle Resourcen der noch in der Queue liegenden Commands frei
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				//falls noch ein Command in der Queue liegt, wird dies entfernt und je nach dem ob noch eine Resource geschlossen werden muss
				//wird geschlossen. Danach wird das Event geschlossen.
				ICommand command;
				// Commands still queued are disposed without being executed.
				while (TryGetNextCommand(out command))
				{
					IDisposable disposableCommand = command as IDisposable;
					if (disposableCommand != null) disposableCommand.Dispose();
				}
				// Add sets this event, so it must not be called after Dispose.
				_newCommandsEvent.Close();
			}
		}
	}
}
