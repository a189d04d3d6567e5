namespace PDToolkit.Elements
{
    /// <summary>
    /// An enumeration of the type of an obstacle element in the EtodCatalog.
    /// </summary>
    public enum EtodObstacleType
    {
        /// <summary>
        /// ANTENNA
        /// </summary>
        Antenna = 24,
        /// <summary>
        /// ARCH
        /// </summary>
        Arch = 0,
        /// <summary>
        /// BRIDGE
        /// </summary>
        Bridge = 2,
        /// <summary>
        /// BUILDING
        /// </summary>
        Building = 3,
        /// <summary>
        /// CABLE_RAILWAY
        /// </summary>
        CableRailway = 31,
        /// <summary>
        /// CATENARY
        /// </summary>
        Catenary = 4,
        /// <summary>
        /// CONTROL_TOWER
        /// </summary>
        ControlTower = 7,
        /// <summary>
        /// COOLING_TOWER
        /// </summary>
        CoolingTower = 5,
        /// <summary>
        /// CRANE
        /// </summary>
        Crane = 6,
        /// <summary>
        /// DAM
        /// </summary>
        Dam = 8,
        /// <summary>
        /// DOME
        /// </summary>
        Dome = 9,
        /// <summary>
        /// ELEVATOR
        /// </summary>
        Elevator = 10,
        /// <summary>
        /// FENCE
        /// </summary>
        Fence = 32,
        /// <summary>
        /// GRAIN_ELEVATOR
        /// </summary>
        GrainElevator = 33,
        /// <summary>
        /// LIGHTHOUSE
        /// </summary>
        Lighthouse = 34,
        /// <summary>
        /// MONUMENT
        /// </summary>
        Monument = 11,
        /// <summary>
        /// NATURAL_HIGH_POINT
        /// </summary>
        NaturalHighpoint = 27,
        /// <summary>
        /// NAVIGATION_AID
        /// </summary>
        Navaid = 35,
        /// <summary>
        /// NUCLEAR_REACTOR
        /// </summary>
        NuclearReactor = 36,
        /// <summary>
        /// POLE
        /// </summary>
        Pole = 13,
        /// <summary>
        /// POWER_PLANT_FACILITY
        /// </summary>
        PowerPlant = 12,
        /// <summary>
        /// REFINERY
        /// </summary>
        Refinery = 15,
        /// <summary>
        /// RIG
        /// </summary>
        Rig = 14,
        /// <summary>
        /// SIGN
        /// </summary>
        Sign = 16,
        /// <summary>
        /// SPIRE
        /// </summary>
        Spire = 17,
        /// <summary>
        /// STACK
        /// </summary>
        Stack = 18,
        /// <summary>
        /// STADIUM
        /// </summary>
        Stadium = 38,
        /// <summary>
        /// TANK
        /// </summary>
        Tank = 19,
        /// <summary>
        /// TETHERED_BALLOON
        /// </summary>
        TetheredBalloon = 1,
        /// <summary>
        /// TOWER
        /// </summary>
        Tower = 21,
        /// <summary>
        /// TRAMWAY
        /// </summary>
        Tramway = 22,
        /// <summary>
        /// TRANSMISSION_LINE
        /// </summary>
        TransmissionLine = 29,
        /// <summary>
        /// TRANSMISSION_LINE_TOWER
        /// </summary>
        TransmissionLineTower = 20,
        /// <summary>
        /// TREE
        /// </summary>
        Tree = 25,
        /// <summary>
        /// VEGETATION
        /// </summary>
        Vegetation = 26,
        /// <summary>
        /// WALL
        /// </summary>
        Wall = 30,
        /// <summary>
        /// WATER_TOWER
        /// </summary>
        WaterTower = 37,
        /// <summary>
        /// WINDMILL
        /// </summary>
        Windmill = 23,
        /// <summary>
        /// WINDMILL_FARM
        /// </summary>
        WindmillFarms = 28,
        /// <summary>
        /// OTHER
        /// </summary>
        Other = 39
    }
}
