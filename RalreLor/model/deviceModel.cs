/*
 * Plain pair of an integer id and a name.
 */
namespace RalreLor.model
{
    public class deviceModel
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
