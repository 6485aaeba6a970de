using System;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.StatePattern;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.Interfaces
{
    /// <summary>
    /// Provides an interface for a context type the implements kind of state pattern.
    /// </summary>
    /// <typeparam name="T">Type of state.</typeparam>
    public interface IContext<T>
    {
        /// <summary>
        /// Gets or sets the current state.
        /// </summary>
        /// <value>The current state.</value>
        T CurrentState { get; set; }

        /// <summary>
        /// Gets the last state of a context.
        /// </summary>
        /// <value>The last state.</value>
        T LastState { get; }
    }
}
