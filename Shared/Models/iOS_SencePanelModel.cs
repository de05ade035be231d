/*
 * Describes one scene panel device by DevID, room name and device name, with a list of its scene
 * items. Each item carries a scene ID, names, a target string and an isSelect flag that starts
 * false. The list stays null until it is assigned.
 */
using System.Collections.Generic;

namespace Shared.Models
{
    public class iOS_SencePanelModel
    {
        public int DevID { get; set; }
        public string RoomName { get; set; }
        public string DevName { get; set; }
        public List<iOS_SencePanelItemModel> sencePanelItem { get; set; }
    }

    public class iOS_SencePanelItemModel
    {

        public int SceneID { get; set; }
        public string SceneName { get; set; }
        public string ScenePanelName { get; set; }
        public string target { get; set; }
        public bool isSelect = false;

    }
}
