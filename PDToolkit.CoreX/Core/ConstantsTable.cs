/*
 * Single-member constants table selector; the default zero is IcaoAnnex5.
 */
namespace PDToolkit.Core
{
    public enum ConstantsTable
    {
        IcaoAnnex5
    }
}
