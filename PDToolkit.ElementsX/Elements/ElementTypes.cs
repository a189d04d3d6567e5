using System;
using System.Collections.Generic;

namespace PDToolkit.Elements
{
    /// <summary>
    /// List of various element types
    /// </summary>
    [Flags]
	public enum ElementTypes
	{
        /// <summary>
        /// No element
        /// </summary>
		None = 0,
        /// <summary>
        /// Obstacle omit type
        /// </summary>
		Obstacle = 1 << 0,
        /// <summary>
        /// Surface gathering element type
        /// </summary>
		Surface = 1 << 1,
        /// <summary>
        /// Reference Fix omit type
        /// </summary>
		Fix = 1 << 2,
        /// <summary>
        /// NAV Aid element type
        /// </summary>
		NavAid = 1 << 3,
        /// <summary>
        /// Route/Procedure Waypoint element type
        /// </summary>
		Waypoint = 1 << 4,
        /// <summary>
        /// Generic element type
        /// </summary>
		Generic = 1 << 5,
        /// <summary>
        /// Significant Point element type
        /// </summary>
		SignificantPoint = 1 << 6,
        /// <summary>
        /// Runway and Associated element type
        /// </summary>
		RunwayAndAssociated = 1 << 7,
        /// <summary>
        /// Penetration element type
        /// </summary>
		Penetration = 1 << 8,
        /// <summary>
        /// Terrain Area element type
        /// </summary>
        TerrainArea = 1 << 9,
        /// <summary>
        /// Route element type
        /// </summary>
        Route = 1 << 10,
        /// <summary>
        /// Track element type
        /// </summary>
        Track = 1 << 11,
        /// <summary>
        /// Airspace element type
        /// </summary>
        Airspace = 1 << 12,
        /// <summary>
        /// Geographical element type
        /// </summary>
        Geographical = 1 << 13,
        /// <summary>
        /// Designated Point element type
        /// </summary>
        DesignatedPoint = 1 << 14,
        /// <summary>
        /// Aerodrome element type
        /// </summary>
        Aerodrome = 1 << 15,
        /// <summary>
        /// Terrain Point element type
        /// </summary>
        TerrainPoint = 1 << 16,
        /// <summary>
        /// All element types except None, Geographical and TerrainPoint
        /// </summary>
		All = Obstacle | Surface | Fix | NavAid | Waypoint | Generic | SignificantPoint | RunwayAndAssociated | Penetration | TerrainArea | Route | Track | Airspace | DesignatedPoint | Aerodrome
	}
}
