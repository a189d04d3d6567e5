/*
 * Zero-based phase codes: NotSpecified is 0, Code0 to Code9 take 1 to 10, letter codes 11 to 19,
 * Other 20.
 */
namespace PDToolkit.Elements
{
    public enum ProcedurePhase
    {
        NotSpecified,
        Code0,
        Code1,
        Code2,
        Code3,
        Code4,
        Code5,
        Code6,
        Code7,
        Code8,
        Code9,
        CodeF,
        CodeM,
        CodeS,
        CodeT,
        CodeV,
        CodeA,
        CodeZ,
        CodeP,
        CodeR,
        Other
    }
}
