/*
 * Declares the calendar units a date interval can be measured in.
 */
namespace Shared.Util
{
    /// <summary>
    /// Members take default values 0 to 7, from Second at 0 to Year at 7.
    /// </summary>
    public enum DateInterval
    {
        Second, Minute, Hour, Day, Week, Month, Quarter, Year
    }
}
