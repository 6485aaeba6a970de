/*
 * Lists the navigation roles a selector item can have, with None as default.
 */
namespace Tallatix.Common.UI.ABCControl
{
    public enum NavigationType
    {
        None,
        First,
        Left,
        Right,
        Last
    }
}
