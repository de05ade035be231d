namespace Shared.Model
{
    /// <summary>
    /// 设备状态
    /// </summary>
    public class DevStateModel
    {
        /// <summary>
        /// 设备ID
        /// </summary>
        public int id {get;set;}

        /// <summary>
        /// 设备是否上线
        /// </summary>
        public byte    Online { get; set; }

        /// <summary>
        /// 设备开关状态
        /// </summary>
        public bool     IsOpen { get; set; }

        /// <summary>
        /// 媒体播放状态
        /// </summary>
        public byte    PlayState { get; set; }

        /// <summary>
        /// 亮度
        /// </summary>
        public byte Brightness { get; set; }

        /// <summary>
        /// 音视频文件ID
        /// </summary>
        public int    FileID { get; set; }
    }
}
