namespace Shared.Models
{
    /// <summary>
    /// Device-free form of a room record. It has the same id, name, local and devicetype as
    /// reHouseApiModel but no device or media lists.
    /// </summary>
    public class reHouseBaseApiModel
    {
        /// <summary>
        /// 带有详细参数的返回实体
        /// 功能id
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// Room name. Unlike the other fields it has no comment of its own.
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 地方
        /// </summary>
        public string local { get; set; }

        /// <summary>
        /// 设备类型
        /// </summary>
        public int devicetype { get; set; } = 1;
    }

    /// <summary>
    /// Room record with its bound media. The devs list comes from reHouseApiBase, so one object
    /// carries both devices and files; either list is null unless the payload fills it.
    /// </summary>
    public class reHouseApiModel : reHouseApiBase
    {
        /// <summary>
        /// 带有详细参数的返回实体
        /// 功能id
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// Room name, matching reHouseBaseApiModel.name.
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 地方
        /// </summary>
        public string local { get; set; }

        /// <summary>
        /// 设备类型
        /// </summary>
        public int devicetype { get; set; } = 1;

        /// <summary>
        /// 绑定媒体文件的集合
        /// </summary>
        public System.Collections.Generic.List<reFileAndDevsApiModel> fileandhouse { get; set; }
    }

    /// <summary>
    /// Base class that gives each room model the list of devices bound to the room. It is null
    /// unless assigned or deserialized.
    /// </summary>
    public class reHouseApiBase
    {
        /// <summary>
        /// 绑定该空间的设备集合
        /// </summary>
        public System.Collections.Generic.List<reDevsBaseApiModel> devs { get; set; }
    }

    /// <summary>
    /// Describes a room shared between two users. Owner and sharer contact fields sit side by side,
    /// and both the expiry time and the location come as plain strings.
    /// </summary>
    public class reHouseShareApiModel : reHouseApiBase
    {
        /// <summary>
        /// 带有详细参数的返回实体
        /// 功能id
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// 空间名称
        /// </summary>
        public string housename { get; set; }

        /// <summary>
        /// 空间id
        /// </summary>
        public int houseid { get; set; }

        /// <summary>
        /// 房主姓名
        /// </summary>
        public string houseownername { get; set; }

        /// <summary>
        /// 房主手机号
        /// </summary>
        public string houseownerphone { get; set; }

        /// <summary>
        /// 房主邮箱
        /// </summary>
        public string houseowneremail { get; set; }

        /// <summary>
        /// 分享人姓名
        /// </summary>
        public string username { get; set; }

        /// <summary>
        /// 分享人手机号
        /// </summary>
        public string userphone { get; set; }

        /// <summary>
        /// 分享人邮箱
        /// </summary>
        public string useremail { get; set; }

        /// <summary>
        /// 分享人id
        /// </summary>
        public int userid { get; set; }

        /// <summary>
        /// 分享过期时间
        /// </summary>
        public string extime { get; set; }

        /// <summary>
        /// 设备所在的位置经纬度信息
        /// </summary>
       public string loc { get; set; }

    }

    /// <summary>
    /// Device counts for one user, as returned by the server.
    /// </summary>
    public class reDevsCountApiModel
    {
        /// <summary>
        /// 这个用户下绑定的设备的总数
        /// </summary>
        public int devcount { get; set; }

        /// <summary>
        /// Devices the user holds directly, as opposed to those shared with the user.
        /// </summary>
        public int mydevcount { get; set; }

        /// <summary>
        /// Devices shared with the user.
        /// </summary>
        public int shareddevcount { get; set; }
    }
}
