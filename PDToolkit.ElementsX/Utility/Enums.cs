#pragma warning disable 1591

using System;

namespace PDToolkit.Utility
{
    /// <summary>
    ///     The available options to delete dataset.
    /// </summary>
    public enum CanDeleteOption
    {
        /// <summary>
        ///     Not available.
        /// </summary>
        None,

        /// <summary>
        ///     Delete selected.
        /// </summary>
        One,

        /// <summary>
        ///     Delete all.
        /// </summary>
        All
    }


    /// <summary>
    ///     The collection position of an azimuth.
    /// </summary>
    [Flags]
    public enum CollectionPosition
    {
        /// <summary>
        ///     Neither collection position is set.
        /// </summary>
        Neither = 0x0000,

        /// <summary>
        ///     The first collection position.
        /// </summary>
        First = 0x0001,

        /// <summary>
        ///     The last collection position.
        /// </summary>
        Last = 0x0002
    }


    /// <summary>
    ///     DataFormats enumeration.
    /// </summary>
    [Flags]
    public enum DataFormats
    {
        /// <summary>
        /// With None at 0, HasFlag(None) is true for every value, so test a format with (value
        /// &amp; flag) != 0. Every other member is a single bit, so formats combine: Kml |
        /// KmlNominalTrack = 0x00040100. The next free bit is 0x02000000.
        /// </summary>
        None = 0x00000000,


        /// <summary>
        ///     AIXM 4.5 snapshot provision format.
        /// </summary>
        Aixm45Snapshot = 0x00000001,


        /// <summary>
        ///     AIXM 4.5 update provision format.
        /// </summary>
        Aixm45Update = 0x00000002,


        /// <summary>
        ///     CAP 232 provision format.
        /// </summary>
        Cap232 = 0x00000004,


        /// <summary>
        ///     Dominant Vegetation Obstacle File (DVOF) provision format.
        /// </summary>
        Dvof = 0x00000008,


        /// <summary>
        ///     DTED level 1 provision format.
        /// </summary>
        DtedLevel1 = 0x00000010,


        /// <summary>
        ///     DTED level 2 provision format.
        /// </summary>
        DtedLevel2 = 0x00000020,


        /// <summary>
        ///     Essential Terrain Obstacle Data (ETOD) provision format.
        /// </summary>
        Etod = 0x00000040,


        /// <summary>
        ///     PDT script provision format.
        /// </summary>
        PdtScript = 0x00000080,


        /// <summary>
        ///     Keyhole Markup Language format.
        /// </summary>
        Kml = 0x00000100,


        /// <summary>
        ///     PDT propriety XML format.
        /// </summary>
        PdtXml = 0x00000200,


        /// <summary>
        ///     PDT comma separated value format.
        /// </summary>
        PdtCsv = 0x00000400,


        /// <summary>
        ///     PDT Xyz format.
        /// </summary>
        PdtXyz = 0x00000800,


        /// <summary>
        ///     Digital Obstacle File (DOF) FAA provision format.
        /// </summary>
        FaaDof = 0x00001000,


        /// <summary>
        ///     Digital Airport Information (DAI) FAA provision format.
        /// </summary>
        FaaDai = 0x00002000,


        /// <summary>
        ///     ArcInfo Grid Ascii provision format.
        /// </summary>
        ArcInfoGridAscii = 0x00004000,


        /// <summary>
        ///     PDT Parameter XML format.
        /// </summary>
        ParameterXml = 0x00008000,


        /// <summary>
        ///     AIXM 4.5 report provision format.
        /// </summary>
        Aixm45Report = 0x00010000,


        /// <summary>
        ///     AIXM 5.x snapshot provision format.
        /// </summary>
        Aixm5xSnapshot = 0x00020000,


        /// <summary>
        ///     KML nominal track format.
        /// </summary>
        KmlNominalTrack = 0x00040000,


        /// <summary>
        ///     CAD file format.
        /// </summary>
        CAD = 0x00080000,


        /// <summary>
        ///     FAA Designated Control Area (DCA) provision file format.
        /// </summary>
        FaaDca = 0x00100000,


        /// <summary>
        ///     CAD KML file format.
        /// </summary>
        CadKml = 0x00200000,


        /// <summary>
        ///     OAS provision file format.
        /// </summary>
        Oas = 0x00400000,


        /// <summary>
        ///     Binary file format.
        /// </summary>
        Binary = 0x00800000,


        /// <summary>
        ///     CRM Obstacle provision file format.
        /// </summary>
        CrmObstacle = 0x01000000

    }


    /// <summary>
    ///     FileDialogType enumeration.
    /// </summary>
    public enum FileDialogType
    {
        /// <summary>
        /// Open is 0, the value an unset field holds.
        /// </summary>
        Open,
        Save
    }

    /// <summary>
    ///     LicenseType enumeration.
    /// </summary>
    public enum LicenseType
    {
        /// <summary>
        ///     No License
        /// </summary>
        None,
        /// <summary>
        ///     Hardware ID locked license
        /// </summary>
        Hardware,
        /// <summary>
        ///     Software locked License
        /// </summary>
        Software,
    }

    /// <summary>
    /// Standard log types used in tool.
    /// </summary>
    public enum LogType
    {
        /// <summary>
        /// Information is 0, so default(LogType) is Information.
        /// </summary>
        Information,
        Warning,
        Error,
        Validation
    }

    /// <summary>
    /// PdtXmlStyleSheetTypes enumeration.
    /// </summary>
    public enum PdtXmlStyleSheetTypes
    {
        /// <summary>
        /// None is 0, so an unset field of this type reads as None.
        /// </summary>
        None,
        ObstaclesAnalysisXSLT,
        ObstacleListXSLT,
        PolylineReportXSLT,
        WaypointNavAidsReportXSLT,
        ProcedureAnalysisXSLT
    }

    /// <summary>
    /// ToolStatusType enumeration.
    /// </summary>
    public enum ToolStatusType
    {
        /// <summary>
        /// Values rise in declared order, from InDevelopment 0 to Deprecated 3. Reordering changes
        /// both comparisons and any stored numbers.
        /// </summary>
        InDevelopment,
        Beta,
        Released,
        Deprecated
    }
} // PDToolkit.Utility
#pragma warning restore 1591
