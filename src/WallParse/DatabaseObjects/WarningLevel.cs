/*
 * Ranks warning severity as integers 0 to 5, so levels compare numerically.
 */
namespace WallParse.DatabaseObjects
{
    public enum WarningLevel
    {
        None = 0,
        Informational = 1,
        Low = 2,
        Medium = 3,
        High = 4,
        Critical = 5
    }
}
