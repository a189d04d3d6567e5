/*
 * Typed extended data codes, backed by short so each member casts directly to a 16-bit code.
 */
namespace PDToolkit.Cad
{
    /// <summary>
    /// Extended data codes.
    /// </summary>
    public enum XdataCode : short
    {
        /// <summary>
        /// String, application name, control, layer, binary and handle codes run consecutively from
        /// 1000 to 1005.
        /// </summary>
        ExtendedDataAsciiString = 1000,
        ExtendedDataRegAppName = 1001,
        ExtendedDataControlString = 1002,
        ExtendedDataLayerName = 1003,
        ExtendedDataBinaryChunk = 1004,
        ExtendedDataHandle = 1005,
        /// <summary>
        /// Coordinate codes step by ten per axis, X 1010, Y 1020, Z 1030, keeping the same offset
        /// for world position, displacement and direction.
        /// </summary>
        ExtendedDataXCoordinate = 1010,
        ExtendedDataWorldXCoordinate = 1011,
        ExtendedDataWorldXDisp = 1012,
        ExtendedDataWorldXDir = 1013,
        ExtendedDataYCoordinate = 1020,
        ExtendedDataWorldYCoordinate = 1021,
        ExtendedDataWorldYDisp = 1022,
        ExtendedDataWorldYDir = 1023,
        ExtendedDataZCoordinate = 1030,
        ExtendedDataWorldZCoordinate = 1031,
        ExtendedDataWorldZDisp = 1032,
        ExtendedDataWorldZDir = 1033,
        ExtendedDataReal = 1040,
        ExtendedDataDist = 1041,
        ExtendedDataScale = 1042,
        ExtendedDataInteger16 = 1070,
        ExtendedDataInteger32 = 1071,
    }
}
