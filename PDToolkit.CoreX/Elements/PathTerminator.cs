/*
 * Two-letter path terminator codes numbered 0 to 24 in alphabetical order, with Other at 25; the
 * default zero is AF.
 */
namespace PDToolkit.Elements
{
    /// <summary>
    /// ARINC 424 path terminator code.
    /// </summary>
    public enum PathTerminator
    {
        AF = 0,
        CA = 1,
        CD = 2,
        CF = 3,
        CI = 4,
        CR = 5,
        DF = 6,
        FA = 7,
        FC = 8,
        FD = 9,
        FM = 10,
        FT = 11,
        HA = 12,
        HF = 13,
        HM = 14,
        IF = 15,
        PI = 16,
        PT = 17,
        RF = 18,
        TF = 19,
        VA = 20,
        VD = 21,
        VI = 22,
        VM = 23,
        VR = 24,
        Other = 25
    }
}
