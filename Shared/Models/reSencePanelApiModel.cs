/*
 * Ties a SceneId to device ids and targets packed into single strings.
 */
namespace Shared.Models
{
    public class reSencePanelApiModel
    {
        public int SceneId { get; set; }
        public string DevIdList { get; set; }
        public string DevTargetList { get; set; }
    }
}
