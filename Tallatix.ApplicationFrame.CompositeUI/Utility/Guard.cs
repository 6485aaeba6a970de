// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
using System;

namespace Tallatix.ApplicationFrame.CompositeUI.Utility
{
    public static class Guard
    {
        public static void ArgumentNotNull(object argumentValue, string argumentName)
        {
            if (argumentValue == null)
            {
                throw new ArgumentNullException(argumentName);
            }
        }

        public static void ArgumentNotNullOrEmptyString(string argumentValue, string argumentName)
        {
            ArgumentNotNull(argumentValue, argumentName);
            if (argumentValue.Length == 0)
            {
                throw new ArgumentException(argumentName + " is empty.", argumentName);
            }
        }
    }
}
