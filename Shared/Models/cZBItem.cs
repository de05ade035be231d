/*
 * Holds an alive counter that starts at 5, an alvieMax that starts at 0, and a bRead flag.
 */
namespace Shared.Models
{
    public class cZBItem
    {
        public int alive = 5;
        public int alvieMax = 0;
        public bool bRead = false;

    }
}
