/*
 * Plain holder for Diameter, rDiameter, a deviceType string and a splice number.
 */
namespace RalreLor.model
{
    public class SpliceItem
    {
        public int Diameter { get; set; }
        public int rDiameter { get; set; }
        public string deviceType { get; set; }
        public int splice { get; set; }
    }
}
