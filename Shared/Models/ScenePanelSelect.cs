/*
 * Pairs a DevID and a sceneid with an opsTar string; all start empty.
 */
namespace Shared.Models
{
    public class ScenePanelSelect
    {
        public int DevID = 0;
        public string opsTar = "";
        public int sceneid = 0;
    }
}
