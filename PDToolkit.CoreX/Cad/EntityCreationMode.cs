/*
 * Selects whether an entity is updated, recreated or duplicated; zero-based values.
 */
namespace PDToolkit.Cad
{
    public enum EntityCreationMode
    {
        Update,
        Recreate,
        Duplicate
    }
}
