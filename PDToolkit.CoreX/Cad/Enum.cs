namespace PDToolkit.Cad
{
    /// <summary>
    /// Describes the CAD software type
    /// </summary>
    public enum CADSoftware
    {
        /// <summary>
        /// AutoCAD CAD software
        /// </summary>
        AutoCAD = 1,

        /// <summary>
        /// MicroStation CAD software
        /// </summary>
        MicroStation = 2,

        /// <summary>
        /// ARES CAD software
        /// </summary>
        ARES = 3
    }

    /// <summary>
    /// Describes the CAD software version
    /// </summary>
    public enum CADSoftwareVersion
    {
        /// <summary>
        /// Unknown version
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// AutoCAD 2010
        /// </summary>
        AutoCad2010 = 1,

        /// <summary>
        /// AutoCAD Map 3D 2010
        /// </summary>
        AutoCadMap3d2010 = 2,

        /// <summary>
        /// AutoCAD Map 3D 2011 and Civil3D 2011
        /// </summary>
        AutoCadMap3d2011 = 3,

        /// <summary>
        /// AutoCAD Map 3D 2012 and Civil3D 2012
        /// </summary>
        AutoCadMap3d2012 = 4,

        /// <summary>
        /// AutoCAD Map 3D 2013 and Civil3D 2013
        /// </summary>
        AutoCadMap3d2013 = 5,

        /// <summary>
        /// AutoCAD Map 3D 2014 and Civil3D 2014
        /// </summary>
        AutoCadMap3d2014 = 6,

        /// <summary>
        /// AutoCAD Map 3D 2015 and Civil3D 2015
        /// </summary>
        AutoCadMap3d2015 = 7,

        /// <summary>
        /// AutoCAD 2015
        /// </summary>
        AutoCad2015 = 8,

        /// <summary>
        /// AutoCAD Map 3D 2016 and Civil3D 2016
        /// </summary>
        AutoCadMap3d2016 = 9,

        /// <summary>
        /// AutoCAD 2016
        /// </summary>
        AutoCad2016 = 10,

        /// <summary>
        /// AutoCAD Map 3D 2017 and Civil3D 2017
        /// </summary>
        AutoCadMap3d2017 = 11,

        /// <summary>
        /// AutoCAD 2017
        /// </summary>
        AutoCad2017 = 12,

        /// <summary>
        /// MicroStation v8i
        /// </summary>
        MicroStationV8i = 13,

        /// <summary>
        /// MicroStation Connect Edition
        /// </summary>
        MicroStationConnect = 14,

        /// <summary>
        /// ARES
        /// </summary>
        Ares = 15
    }

    /// <summary>
    /// Specifies CAD element types
    /// </summary>
    [System.FlagsAttribute]
    public enum CadElements
    {
        /// <summary>
        /// No element type
        /// </summary>
        None = 0,

        /// <summary>
        /// Obstacles
        /// </summary>
        Obstacles = 1,

        /// <summary>
        /// Terrains Area
        /// </summary>
        TerrainAreas = 2,

        /// <summary>
        /// Surfaces
        /// </summary>
        Surfaces = 4,

        /// <summary>
        /// Contour Lines
        /// </summary>
        ContourLines = 8,

        /// <summary>
        /// Significant Points
        /// </summary>
        SignificantPoints = 16,

        /// <summary>
        /// All element types
        /// </summary>
        All = 31
    }

    /// <summary>
    /// Provides constants for entity type.
    /// </summary>
    [System.FlagsAttribute]
    public enum CadEntityTypes
    {
        /// <summary>
        /// Specifies no entity types
        /// </summary>
        None = 0,

        /// <summary>
        /// Specifies circle entity type
        /// </summary>
        Circle = 1,

        /// <summary>
        /// Specifies line entity type
        /// </summary>
        Line = 2,

        /// <summary>
        /// Specifies polyline entity type
        /// </summary>
        Polyline = 4,

        /// <summary>
        /// Specifies Face3d entity type
        /// </summary>
        Face3d = 8,

        /// <summary>
        /// Specifies Arc entity type
        /// </summary>
        Arc = 16,

        /// <summary>
        /// Specifies Point entity type
        /// </summary>
        Point = 32,

        /// <summary>
        /// Specifies all entity types
        /// </summary>
        All = 63
    }

    /// <summary>
    /// Construction Type
    /// </summary>
    public enum ConstructionType
    {
        /// <summary>
        /// Permanent construction type
        /// </summary>
        Permanent = 0,

        /// <summary>
        /// Temporary construction type
        /// </summary>
        Temporary = 1,

        /// <summary>
        /// Use Coords construction type
        /// </summary>
        UseCoords = 2
    }

    /// <summary>
    /// Design critieria for Fix or Waypoint
    /// </summary>
    public enum Criteria
    {
        /// <summary>
        /// ICAO PANS-OPS critieria
        /// </summary>
        IcaoPansOps = 1,

        /// <summary>
        /// FAA TERPS critieria
        /// </summary>
        FaaTerps = 2
    }
}
