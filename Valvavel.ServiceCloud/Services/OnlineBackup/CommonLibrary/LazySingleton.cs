using System;

using System.Diagnostics.CodeAnalysis;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary
{
    #region Using directives

    #endregion

    /// <summary>
    /// Represents a lazy instanciated singleton.
    /// </summary>
    /// <typeparam name="T">Singleton type to create.</typeparam>
    /// <remarks>
    /// Idea from the articles 'An Idiom for One-Way Singleton' and 
    /// 'The 'Double-Checked Locking is Broken' Declaration'.
    /// </remarks>
    public class LazySingleton<T> where T : class, new()
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="LazySingleton{T}"/> class.
        /// </summary>
        /// <remarks>
        /// Cannot be accessed because it is declared as 'private'.
        /// </remarks>
        [SuppressMessage(
            "Microsoft.Performance", 
            "CA1811:AvoidUncalledPrivateCode", 
            Justification="Cannot be called but is necessary to supress the default public .ctor which would be generated.")]
        private LazySingleton()
        {
            
        }

        #endregion
    
        #region Properties

        /// <summary>
        /// Gets the singleton of type T
        /// </summary>
        public static T Instance
        {
            get
            {
                return SingletonCreator.Instance;
            }
        }

        #endregion

        #region Class member

        /// <summary>
        /// Provides a lazy instanced singleton object.
        /// </summary>
        [SuppressMessage(
            "Microsoft.Performance", 
            "CA1812:AvoidUninstantiatedInternalClasses", 
            Justification = "Intended see Jeffrey Richter - CLR via C#.")]
        private class SingletonCreator
        {
            /// <summary>
            /// Stores the instance of the SingletonCreator.
            /// </summary>
            internal static readonly T Instance;

            /// <summary>
            /// Initializes the <see cref="SingletonCreator"/> class.
            /// </summary>
            static SingletonCreator()
            {
                Instance = Activator.CreateInstance<T>();
            }
        }
        #endregion
    }
}
