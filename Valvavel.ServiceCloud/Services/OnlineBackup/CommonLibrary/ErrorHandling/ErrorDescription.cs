using System;
using System.Text;
using System.Threading;
using Res = Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.Properties.Resources;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling
{
    #region Using Directives
    #endregion

    /// <summary>
    /// Provides an type for error description purposes.
    /// </summary>
    public class ErrorDescription
    {
        #region Members

        /// <summary>
        /// Stores the name of the assembly in which the error occurs.
        /// </summary>
        private string 
            _assemblyName = Res.UndefinedString;

        /// <summary>
        /// Stores the name of the class where the error occurs.
        /// </summary>
        private string 
            _className = Res.UndefinedString;
        
        /// <summary>
        /// Stores a description of the error in english.
        /// </summary>
        private string 
            _description = Res.UndefinedString;

        /// <summary>
        /// Stores the time when error was detected.
        /// </summary>
        private DateTime 
            _detectionTime = DateTime.Now;

        /// <summary>
        /// Stores the name of the PC where the error occurs.
        /// </summary>
        private string 
            _hostName = Res.UndefinedString;

        /// <summary>
        /// Stores the line number where the error occurs.
        /// </summary>
        private int 
            _lineNumber;

        /// <summary>
        /// Stores the name of the method where the error occurs.
        /// </summary>
        private string
            _methodName = Res.UndefinedString;

        /// <summary>
        /// Stores the name of the software where the error occurs.
        /// </summary>
        private string 
            _programmName = Res.UndefinedString;

        /// <summary>
        /// Stores the revision of the software where the error occurs.
        /// </summary>
        private string 
            _revision = Res.UndefinedString;

        /// <summary>
        /// Stores the thread id (<see cref="Thread.ManagedThreadId"/>) of the thread
        /// where the error occurs.
        /// </summary>
        private int 
            _threadId = Thread.CurrentThread.ManagedThreadId;

        /// <summary>
        /// Stores the name of the current operating system user.
        /// </summary>
        private string 
            _userName = Res.UndefinedString;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the name of the assembly in which the error occurs.
        /// </summary>
        /// <value>The name of the assembly.</value>
        public string AssemblyName
        {
            // All string fields start as the localized undefined text, not null; setters accept
            // null, and ToString then prints an empty value for that field.
            get
            {
                return this._assemblyName;
            }

            set
            {
                this._assemblyName = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the class where the error occurs.
        /// </summary>
        /// <value>The name of the class.</value>
        public string ClassName
        {
            get
            {
                return this._className;
            }

            set
            {
                this._className = value;
            }
        }

        /// <summary>
        /// Gets the / a default error description <see cref="ErrorDescription"/> instance.
        /// </summary>
        public static ErrorDescription DefaultErrorDescription
        {
            // A new instance is built on every read, so the detection time and thread id are taken
            // at the moment of the read, not once per process. Callers may mutate the result
            // freely.
            get
            {
                return new ErrorDescription();
            }
        }

        /// <summary>
        /// Gets or sets a description of the error in english.
        /// </summary>
        /// <value>The description.</value>
        public string Description
        {
            get
            {
                return this._description;
            }

            set
            {
                this._description = value;
            }
        }

        /// <summary>
        /// Gets or sets the time when error was detected.
        /// </summary>
        /// <value>DetectionTime</value>
        public DateTime DetectionTime
        {
            // Defaults to local time at construction, so descriptions built ahead of time record
            // the build time rather than the failure time.
            get
            {
                return this._detectionTime;
            }

            set
            {
                this._detectionTime = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the PC where the error occurs.
        /// </summary>
        /// <value>HostName</value>
        public string HostName
        {
            get
            {
                return this._hostName;
            }

            set
            {
                this._hostName = value;
            }
        }

        /// <summary>
        /// Gets or sets the line number where the error occurs.
        /// </summary>
        /// <value>The line number.</value>
        public int LineNumber
        {
            // Line number defaults to zero, since nothing fills it in; zero means unknown.
            get
            {
                return this._lineNumber;
            }

            set
            {
                this._lineNumber = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the method where the error occurs.
        /// </summary>
        /// <value>The name of the method.</value>
        public string MethodName
        {
            get
            {
                return this._methodName;
            }

            set
            {
                this._methodName = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the software where the error occurs.
        /// </summary>
        /// <value>ProgrammName</value>
        public string ProgrammName
        {
            get
            {
                return this._programmName;
            }

            set
            {
                this._programmName = value;
            }
        }

        /// <summary>
        /// Gets or sets the revision of the software where the error occurs.
        /// </summary>
        /// <value>The revision.</value>
        public string Revision
        {
            get
            {
                return this._revision;
            }

            set
            {
                this._revision = value;
            }
        }

        /// <summary>
        /// Gets or sets the thread id where the error occurs.
        /// </summary>
        /// <value>The / a thread id.</value>
        public int ThreadId
        {
            // Defaults to the managed thread id of the thread that constructed the description,
            // which may differ from the thread that later throws or logs it.
            get
            {
                return this._threadId;
            }

            set
            {
                this._threadId = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the current operating system user.
        /// </summary>
        /// <value>The name of the user.</value>
        public string UserName
        {
            get
            {
                return this._userName;
            }

            set
            {
                this._userName = value;
            }
        }
        #endregion

        #region Virtual methods

        /// <summary>
        /// Converts instance of <see cref="ErrorDescription"/> to a valid <see cref="String"/> object.
        /// </summary>
        /// <returns>A string.</returns>
        public override string ToString()
        {
            // Fields are written as "Name: value;" pairs in a fixed order with Description last;
            // log parsers that split on ';' rely on this order, and a ';' inside a value breaks
            // that split.
            StringBuilder builder = new StringBuilder();

            builder.AppendFormat("LineNumber: {0};", LineNumber);
            builder.AppendFormat("MethodName: {0};", MethodName);
            builder.AppendFormat("ClassName: {0};", ClassName);
            builder.AppendFormat("AssemblyName: {0};", AssemblyName);
            builder.AppendFormat("ProgrammName: {0};", ProgrammName);
            builder.AppendFormat("HostName: {0};", HostName);
            builder.AppendFormat("ThreadId: {0};", ThreadId);
            builder.AppendFormat("Revision: {0};", Revision);
            builder.AppendFormat("UserName: {0};", UserName);
            // DetectionTime is formatted with the current culture, so the text differs between
            // machines with different regional settings.
            builder.AppendFormat("DetectionTime: {0};", DetectionTime);
            builder.AppendFormat("Description: {0};", Description);

            return builder.ToString();
        }

        #endregion
    }
}
