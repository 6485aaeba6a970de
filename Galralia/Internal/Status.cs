namespace Galralia.Internal
{
    /// <summary>
    /// The library-wide transfer state: whether transfers may run (not paused) and whether the running ones must end.
    /// </summary>
    static class Status
    {
        public static volatile bool Activated = true;

        public static volatile bool Quitting;
    }
}
