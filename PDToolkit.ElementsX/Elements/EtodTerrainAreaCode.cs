/*
 * Four terrain area codes whose numeric values match their area numbers.
 */
namespace PDToolkit.Elements
{
    public enum EtodTerrainAreaCode
    {
        Area1 = 1,
        Area2 = 2,
        Area3 = 3,
        Area4 = 4
    }
}
