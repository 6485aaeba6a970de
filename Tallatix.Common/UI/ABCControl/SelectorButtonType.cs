/*
 * Shapes a SelectorButton can take, including arrow and picture variants handled by
 * GenerateRegion.
 */
namespace Tallatix.Common.UI.ABCControl
{
    public enum SelectorButtonType
    {
        LeftRounded,
        RightRounded,
        NoRounded,
        Rounded,
        LeftArrowRounded,
        RightArrowRounded,
        NoRoundedPicture
    }
}
