namespace EltaFen
{
    /// <summary>
    /// The motion kind of a command line: j joint move, l line move (ls, lf its variants), c circle move (cf, cs its variants).
    /// </summary>
    public enum CommandType
    {
        j,
        l,
        ls,
        lf,
        c,
        cf,
        cs
    }

    /// <summary>
    /// The motion of a timed joint group step.
    /// </summary>
    public enum MotionType
    {
        /// <summary>
        /// Being the only member, every timed joint group step moves in joint space.
        /// </summary>
        JOINT
    }
}
