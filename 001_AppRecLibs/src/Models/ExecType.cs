/*
 * Numeric values are stored as text in the ExecType setting; Shizuku is the default.
 */
namespace AppRec.Libs.Models
{
    public enum ExecType
    {
        Brevent = 0,

        Shizuku = 1,
    }
}
