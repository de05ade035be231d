namespace Shared.Model.split
{
    /// <summary>
    /// One on/off period a device reported (REPORT:ALARM:index:start:end), in seconds.
    /// </summary>
    public class splice_timingswitch
    {
        public int index;
        public int startSeconds;
        public int endSeconds;
    }
}
