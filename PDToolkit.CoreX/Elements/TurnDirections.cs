/*
 * Turn direction flags; Either combines Left and Right, giving value 3.
 */
using System;

namespace PDToolkit.Elements
{
    [Flags]
    public enum TurnDirections
    {
        NotSpecified = 0,
        Left = 1,
        Right = 2,
        Either = Left | Right
    }
}
