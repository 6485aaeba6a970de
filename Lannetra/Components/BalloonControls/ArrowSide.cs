/*
 * Lists four sides and a None value as arrow-side choices.
 */
namespace Lannetra.Components.BalloonControls {
    public enum ArrowSide {
        Left,
        Right,
        Top,
        Bottom,
        None
    }
}
