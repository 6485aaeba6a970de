using System;

namespace Tallatix.ApplicationFrame.Infrastructure
{
    /// <summary>
    /// Allowed several times on one method and found on overrides too, so one method may answer to
    /// several action names.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, 
     AllowMultiple = true,      // multiuse attribute
     Inherited = true)]         // is inherited by derived classes
    public sealed class ActionAttribute : Attribute
    {

        private string _actionName;

        public ActionAttribute(string actionName)
        {
            _actionName = actionName;
        }

        /// <summary>
        /// Gets the Action Name
        /// </summary>
        public string ActionName { get { return _actionName; } }
  
    }
}
