#pragma warning disable 1591
namespace PDToolkit.Tools
{
    /// <summary>
    /// Right is 0, so default(AircraftTurnDirection) is Right. OffsetDirectionType uses the same
    /// order.
    /// </summary>
    public enum AircraftTurnDirection
    {
        Right,
        Left
    }

    public enum DrawingSymbolType
    {
        FlyBy, FlyOver, NDB, VOR, DME, VORDME, VORTAC, FIX, User1, LLZ, GP, TACAN, 
        ARP, RF, Generic, RWCL, VDF, THR, STAND, RADAR, DECDIST, LOC, HOLD, HELI, DPN
    }

    /// <summary>
    ///     Three dimensional and two dimensional display modes.
    /// </summary>
    public enum GraphicsModes
    {
        /// <summary>
        ///     The three dimensional mode.
        /// </summary>
        Mode3D = 1,

        /// <summary>
        ///     The two dimensional mode.
        /// </summary>
        Mode2D = 2
    }

    /// <summary>
    /// GreatCircleOption enumeration.
    /// </summary>
    public enum GreatCircleOption
    {
        /// <summary>
        /// With OnePoint at 0, an unset GreatCircleOption field reads as OnePoint.
        /// </summary>
        OnePoint = 0,
        TwoPoint = 1
    }

    /// <summary>
    /// MocSlopeType enumeration.
    /// </summary>
    public enum MocSlopeType
    {
        Flat,
        SlopingFixedMOC,
        SlopingDepartures
    }

    /// <summary>
    /// Offset direction of the turning position in turn templates.
    /// </summary>
    public enum OffsetDirectionType
    {
        Right,
        Left,
    }

    public enum YesNo
    {
        /// <summary>
        /// The values are explicit, so casting gives 1 for Yes and 0 for No. default(YesNo) is
        /// therefore No even though Yes is declared first.
        /// </summary>
        Yes = 1,
        No = 0,
    }
} // PDToolkit.Tools
#pragma warning restore 1591
