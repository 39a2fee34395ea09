/// <summary>
/// Static helpers that raise an int to the second or third power.
/// </summary>
public class MathFunctions
{
    public static int Lib_sqr(int A) { return A * A; }
    /// <summary>
    /// For example, Lib_qube(3) returns 3 * 3 * 3 = 27.
    /// </summary>
    public static int Lib_qube(int A) { return A * A * A; }
}
