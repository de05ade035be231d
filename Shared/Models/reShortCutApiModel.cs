namespace Shared.Models
{
    /// <summary>
    /// Shortcut tile tied to a house, a room, a device operation or a scene.
    /// </summary>
    public class reShortCutApiModel
    {
        public int id { get; set; }
        public string name { get; set; }
        public int housebe_id { get; set; }
        public string housebe_name { get; set; }
        public int user_id { get; set; }
        public string user_nickname { get; set; }
        public int room_id { get; set; }
        public string room_name { get; set; }
        public int op_id { get; set; }
        /// <summary>
        /// 目标值转换成文字
        /// </summary>
        public string op_name { get; set; }
        public int scence_id { get; set; }
        /// <summary>
        /// 场景名称
        /// </summary>
        public string scence_name { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdata { get; set; }
        /// <summary>
        /// Tile kinds. Each base kind appears again in an "on" group and in an "off" group, so the
        /// declared order sets each underlying value.
        /// </summary>
        public enum cShortCutType
        {
            /// <summary>
            /// 灯-开关
            /// </summary>
            lightS,
            /// <summary>
            /// 灯-亮度
            /// </summary>
            lightD,
            /// <summary>
            /// 插座
            /// </summary>
            plug,
            /// <summary>
            /// 插座-大窗口
            /// </summary>
            PlugBig,
            /// <summary>
            /// 全部
            /// </summary>
            All,
            /// <summary>
            /// 联动灯
            /// </summary>
            lightAdj,
            /// <summary>
            /// 4孔插座
            /// </summary>
            Plug4,
            /// <summary>
            /// 音乐
            /// </summary>
            Music,
            /// <summary>
            /// 摄像头
            /// </summary>
            Camera,
            /// <summary>
            /// 窗帘
            /// </summary>
            Curtain,
            /// <summary>
            /// 传感器
            /// </summary>
            Sensor,
            /// <summary>
            /// 燃气
            /// </summary>
            Gas,
            /// <summary>
            /// 门磁
            /// </summary>
            Door,
            /// <summary>
            /// 雨感
            /// </summary>
            Windrain,
            /// <summary>
            /// 家电
            /// </summary>
            Appliances,
            /// <summary>
            /// 路由
            /// </summary>
            Rounter,
            /// <summary>
            /// 情景
            /// </summary>
            scene,
            /// <summary>
            /// 联动-情景
            /// </summary>
            ws,
            /// <summary>
            /// 房间
            /// </summary>
            room,
            /// <summary>
            /// 添加
            /// </summary>
            add,
            /// <summary>
            /// 灯-开关
            /// </summary>
            lightSon, lightDon, plugon, PlugBigon, Allon, lightAdjon, Plug4On, MusicOn, CameraOn, CurtainOn, SensorOn, GasOn, DoorOn, WindrainOn, AppliancesOn, rounteron, sceneon, wson, roomon, addon,
            /// <summary>
            /// 灯-开关
            /// </summary>
            lightSoff, lightDoff, plugoff, PlugBigoff, Alloff, lightAdjoff, Plug4Off, MusicOff, CameraOff, CurtainOff, SensorOff, GasOff, DoorOff, WindrainOff, AppliancesOff, rounteroff, sceneoff, wsoff, roomoff, addoff, none, Curtainhalf,
            //空调，电视，风扇，机顶盒，投影仪
            Application_air, Application_TV, Application_fan, Application_topbox, Application_projector,
            Application_airon, Application_TVon, Application_fanon, Application_topboxon, Application_projectoron,
            Application_airoff, Application_TVoff, Application_fanoff, Application_topboxoff, Application_projectoroff
        }
        /// <summary>
        /// Kind of tile this shortcut is drawn as.
        /// </summary>
        public cShortCutType scStyle { get; set; }
    }
}
