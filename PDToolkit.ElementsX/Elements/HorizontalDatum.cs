using System.Linq;

namespace PDToolkit.Elements
{
    /// <summary>
    /// Represents the geodetic datum for the horizontal position
    /// Coordinates of the element measured from this horizontal datum.
    /// </summary>
    public enum HorizontalDatum
    {
        /// <summary>
        /// World Geodetic System 1984: Used as GPS reference datum since around 2000.
        /// </summary>
        Wgs84 = 1,

        /// <summary>
        /// The World Geodetic System 1972: Used by GPS receivers for navigational purposes.
        /// </summary>
        Wgs72 = 2, 

        /// <summary>
        /// European 1950:    P   
        /// </summary>
        European1950 = 3, 

        /// <summary>
        /// European 1979: P
        /// </summary>
        European1979 = 4,

        /// <summary>
        /// Austria NS Hauptdreiecke:                   P   
        /// </summary>
        AustriaNs = 5,

        /// <summary>
        /// Belgium 1950 (Brussels):                    P   
        /// </summary>
        Belgium50 = 6,

        /// <summary>
        /// Berne 1873:                                 P   
        /// </summary>
        Berne1873 = 7,

        /// <summary>
        /// CH1903:                                     P   
        /// </summary>
        Ch1903 = 8,

        /// <summary>
        /// Danish Geodetic Institute (Dansk Geodætisk Institut) 1934: P
        /// </summary>
        DanishGi1934 = 9,

        /// <summary>
        /// France Nouvelle Triangulation de la France(NTF) (Paris): P 
        /// </summary>
        NouvelleTriangulationDeFrance = 10,

        /// <summary>
        /// Germany Hauhtdreiecksnetz sheet A & B (Potsdam): P 
        /// </summary>
        Potsdam = 11, 

        /// <summary>
        /// Greenland Geodetic Reference System 1987: P
        /// </summary>
        Ggrs87 = 12,

        /// <summary>
        /// Hjorsey: P
        /// </summary>
        Hjorsey55 = 13,

        /// <summary>
        /// Ireland / Great Britain Ordnance Survey Ireland: P
        /// </summary>
        Ireland65 = 14,

        /// <summary>
        /// Italy IGM Monte Mario: P
        /// </summary>
		Rome1940 = 15,

        /// <summary>
        /// Luxembourg Nouvelle Triangulation de Luxembourg: P
        /// </summary>
        NouvelleTriangulationDeLuxembourg = 23, 

        /// <summary>
        /// Great Britain Ordnance Survey 36 [GRS 80 or Airy ellipsoid]: P 
        /// </summary>
        OrdnanceSurveyGreatBritain36 = 24,

        /// <summary>
        /// Portugal Datum Lisboa Depois Queimada & Cart : P   
        /// </summary>
        PortugalDlx = 16,

        /// <summary>
        /// Portugal  1973: P
        /// </summary>
		Portugal1973 = 17,

        /// <summary>
        /// Belgium Rhine System 1972:: P   
        /// </summary>
		Rnb72Belgium = 18,

        /// <summary>
        /// Sweden RT90 (RT90 adopted by Finland in 2005 with Helsinki Ordnance Datum 60): P
        /// </summary>
        Rt90Sweden = 19, 

        /// <summary>
        /// North America Datum of 1927:
        /// </summary>
        NorthAmerican1927 = 20,

        /// <summary>
        /// North America Datum of 1983: 
        /// </summary>
        NorthAmerican1983 = 21,

        /// <summary>
        /// Other
        /// </summary>
        Other = 22
    }
}
