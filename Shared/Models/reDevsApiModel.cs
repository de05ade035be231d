using System;
using System.Collections.Generic;

namespace Shared.Models
{
    /// <summary>
    /// Full device record. userid and houseid are non-nullable here, so a device with no owner or
    /// room reads as 0, while reDevsBaseApiModel keeps null for the same case.
    /// </summary>
    public class reDevsApiModel
    {
        /// <summary>
        /// 带有详细参数的返回实体
        /// 功能id
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// 设备Mac地址
        /// </summary>
        public string mac { get; set; }

        /// <summary>
        /// 设备UDID
        /// </summary>
        public string udid { get; set; }

        /// <summary>
        /// 持有设备用户的id
        /// </summary>
        public int userid { get; set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 是否开启媒体区域
        /// </summary>
        public string radius { get; set; }
        /// <summary>
        /// 设备开关
        /// </summary>
        public bool enable { get; set; }

        /// <summary>
        /// 绑定时间
        /// </summary>
        public DateTime? createtime { get; set; }

        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime? addtime { get; set; }

        /// <summary>
        /// 设备类型
        /// </summary>
        public int type { get; set; }

        /// <summary>
        /// 设备绑定的空间id
        /// </summary>
        public int houseid { get; set; }

        /// <summary>
        /// 设备绑定的空间的name
        /// </summary>
        public string housename { get; set; }

        /// <summary>
        /// 设备是否开启了自动升级
        /// </summary>
        public bool automaticupgrade { get; set; }

        /// <summary>
        /// 绑定的空间信息
        /// </summary>
        public reOPsApiModel ops { get; set; }

        /// <summary>
        /// 绑定的矩阵信息
        /// </summary>
        public List<reMergeAndDevBaseApiModel> mergeanddev { get; set; }

        /// <summary>
        /// 绑定的媒体文件
        /// </summary>
        public List<reFileAndDevsApiModel> fileanddevs { get; set; }

    }

    /// <summary>
    /// Minimal pair of an id and a display name.
    /// </summary>
    public class idandname
    {
        /// <summary>
        /// Record id.
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// Display name.
        /// </summary>
        public string name { get; set; }
    }

    /// <summary>
    /// Lighter device record. userid and houseid are nullable, so "not bound" stays distinct from
    /// id 0.
    /// </summary>
    public class reDevsBaseApiModel
    {
        /// <summary>
        /// 带有详细参数的返回实体
        /// 功能id
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// 设备Mac地址
        /// </summary>
        public string mac { get; set; }

        /// <summary>
        /// 设备UDID
        /// </summary>
        public string udid { get; set; }

        /// <summary>
        /// 持有设备用户的id
        /// </summary>
        public int? userid { get; set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 设备开关
        /// </summary>
        public bool enable { get; set; }

        /// <summary>
        /// 绑定时间
        /// </summary>
        public DateTime? createtime { get; set; }

        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime? addtime { get; set; }

        /// <summary>
        /// 设备类型
        /// </summary>
        public int type { get; set; }

        /// <summary>
        /// 设备绑定的空间id
        /// </summary>
        public int? houseid { get; set; }

        /// <summary>
        /// 设备绑定的空间的name
        /// </summary>
        public string housename { get; set; }

        /// <summary>
        /// Optical settings bound to the device. The matching field in reDevsApiModel is also of
        /// type reOPsApiModel.
        /// </summary>
        public reOPsApiModel ops { get; set; }
    }
    /// <summary>
    /// 设备信息
    /// </summary>
    public class reDevsBaseInfoApiModel
    {
        /// <summary>
        /// 带有详细参数的返回实体
        /// 功能id
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// 设备UDID
        /// </summary>
        public string udid { get; set; }

        /// <summary>
        /// 设备Mac地址
        /// </summary>
        public string mac { get; set; }

        /// <summary>
        /// 拼接id集合
        /// </summary>
        public List<int> mergeid { get; set; }

        /// <summary>
        /// 设备绑定的空间id
        /// </summary>
        public int houseid { get; set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 绑定时间
        /// </summary>
        public DateTime? createdate { get; set; }

        /// <summary>
        /// 设备类型
        /// </summary>
        public DT devicetype { get; set; }

        /// <summary>
        /// 设备开关
        /// </summary>
        public bool enable { get; set; }

        /// <summary>
        /// 设备状态
        /// </summary>
        public int devstatus { get; set; }

        /// <summary>
        /// 播放模式
        /// </summary>
        public int playmode { get; set; }

        /// <summary>
        /// 设备模式
        /// </summary>
        public int devmode { get; set; }

        /// <summary>
        /// 测试状态
        /// </summary>
        public int teststatus { get; set; }

        /// <summary>
        /// 密文
        /// </summary>
        public string  ciphertext { get; set; }
        /// <summary>
        /// 代理商和品牌商信息
        /// </summary>
        public BusinessMiddlemanInfo brandInfo { get; set; }
    }
    /// <summary>
    /// 代理商和品牌商的信息
    /// </summary>
    public class BusinessMiddlemanInfo
    {
        /// <summary>
        /// Record id of this agent or brand entry.
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// Id of the user account that owns this entry.
        /// </summary>
        public int userId { get; set; }
        /// <summary>
        /// LOG地址
        /// </summary>
        public string logPath { get; set; } = string.Empty;
        /// <summary>
        /// 品牌名称
        /// </summary>
        public string brandName { get; set; } = string.Empty;
        /// <summary>
        /// WIFI名称
        /// </summary>
        public string wifiName { get; set; } = string.Empty;
        /// <summary>
        /// APP名称
        /// </summary>
        public string appName { get; set; } = string.Empty;
        /// <summary>
        /// 主体名称（代理商为企业名称，品牌商为品牌名称）
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 类型（1：品牌商 2：代理商 3：设备端 ）
        /// </summary>
        public int type { get; set; }
        /// <summary>
        /// 层级 0-4 
        /// </summary>
        public int level { get; set; }
        /// <summary>
        /// 上级ID（最低支持到设备层）
        /// </summary>
        public int superiorId { get; set; }

    }
    /// <summary>
    /// 设备信息
    /// </summary>
    public class reDevsTerminalBaseInfoApiModel
    {
        /// <summary>
        /// 带有详细参数的返回实体
        /// 功能id
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// 设备UDID
        /// </summary>
        public string udid { get; set; }

        /// <summary>
        /// 设备Mac地址
        /// </summary>
        public string mac { get; set; }

        /// <summary>
        /// 拼接id集合
        /// </summary>
        public List<int> mergeid { get; set; }

        /// <summary>
        /// 设备绑定的空间id
        /// </summary>
        public int houseid { get; set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 绑定时间
        /// </summary>
        public DateTime? createdate { get; set; }

        /// <summary>
        /// 设备类型
        /// </summary>
        public int devicetype { get; set; }

        /// <summary>
        /// 设备开关
        /// </summary>
        public bool enable { get; set; }

        /// <summary>
        /// 设备状态
        /// </summary>
        public int devstatus { get; set; }

        /// <summary>
        /// 播放模式
        /// </summary>
        public int playmode { get; set; }

        /// <summary>
        /// 设备模式
        /// </summary>
        public int devmode { get; set; }

        /// <summary>
        /// 测试状态
        /// </summary>
        public int teststatus { get; set; }
    }

    /// <summary>
    /// Bundles a device's identity, its server addresses and its IoT hub credentials in one
    /// response. Any of the three may be null if absent from the payload.
    /// </summary>
    public class reDevUrlAndDeviceInfoApiModel
    {
        /// <summary>
        /// 设备信息和关系
        /// </summary>
        public reDevsBaseInfoApiModel reDevInfo { get; set; }

        /// <summary>
        /// 服务器地址
        /// </summary>
        public reDevUrlApiModel reDevUrl { get; set; }

        /// <summary>
        /// 阿里Iot hub服务器
        /// </summary>
        public reIotHubApiModel reIotHub { get; set; }
    }

    /// <summary>
    /// Connection details for the Alibaba Cloud IoT hub. device_key is a device credential and must
    /// not be written to logs.
    /// </summary>
    public class reIotHubApiModel
    {
        /// <summary>
        /// Host name of the IoT hub to connect to.
        /// </summary>
        public string iot_hub_host_name { get; set; }
        /// <summary>
        /// Key for the device's IoT hub connection.
        /// </summary>
        public string device_key { get; set; }
        /// <summary>
        /// 设备guid
        /// </summary>
        public string device_id { get; set; }
    }
    /// <summary>
    /// Set of server addresses the device uses. Newtonsoft.Json builds it with the parameterless
    /// constructor and sets each property from the JSON key of the same name.
    /// </summary>
    public class reDevUrlApiModel
    {
        /// <summary>
        /// 默认服务器集合Id
        /// </summary>
        public int id { get; set; }
        /// <summary>
        ///api地址
        /// </summary>
        public string api_url { get; set; }

        /// <summary>
        /// socekt地址
        /// </summary>
        public string socket_url { get; set; }

        /// <summary>
        ///升级地址
        /// </summary>
        public string upgrade_url { get; set; }

        /// <summary>
        /// 媒体地址
        /// </summary>
        public string media_url { get; set; }

        /// <summary>
        /// OSS文件上传地址
        /// </summary>
        public string oss_upload_media_url { get; set; }

        /// <summary>
        /// OSS文件下载地址
        /// </summary>
        public string oss_download_media_url { get; set; }

        /// <summary>
        /// 消息地址
        /// </summary>
        public string message_url { get; set; }

        /// <summary>
        ///备用地址
        /// </summary>
        public string spare_url { get; set; }

        /// <summary>
        /// 备用地址
        /// </summary>
        public string base_url { get; set; }

        /// <summary>
        /// 国家iso代码
        /// </summary>
        public string country_code { get; set; }

        /// <summary>
        /// 是否是国内code
        /// </summary>
        public int environmental_science { get; set; }

        public reDevUrlApiModel()
        {
        }

        /// <summary>
        /// Fills only the four core addresses; all other URLs stay null.
        /// </summary>
        public reDevUrlApiModel(string api, string socket, string media, string upgrade)
        {
            // Address of the REST API.
            this.api_url = api;
            // Address of the socket server.
            this.socket_url = socket;
            // Address of the media server.
            this.media_url = media;
            // Address of the upgrade server.
            this.upgrade_url = upgrade;
        }

        /// <summary>
        /// Same as the four-argument constructor, plus the two OSS media addresses.
        /// </summary>
        public reDevUrlApiModel(string api, string socket, string media, string upgrade,string oss_download_media_url,string oss_upload_media_url)
        {
            // Address of the REST API.
            this.api_url = api;
            // Address of the socket server.
            this.socket_url = socket;
            // Address of the media server.
            this.media_url = media;
            // Address of the upgrade server.
            this.upgrade_url = upgrade;
            // Address used to download media from OSS.
            this.oss_download_media_url = oss_download_media_url;
            // Address used to upload media to OSS.
            this.oss_upload_media_url = oss_upload_media_url;
        }
    }
    /// <summary>
    /// Optical settings bound to a device.
    /// </summary>
    public class reOPsApiModel
    {
        /// <summary>
        /// Record id.
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// Name of this optical setting.
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// Lattice value, carried as a string.
        /// </summary>
        public string lattice { get; set; }
        /// <summary>
        /// Path of the occlusion image.
        /// </summary>
        public string occlusionimagepath { get; set; }
    }

    /// <summary>
    /// A matrix of joined screens given by pixel width and height, with its device placements and
    /// bound media.
    /// </summary>
    public class reMergeBaseApiModel
    {
        /// <summary>
        /// Matrix id.
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// Matrix name.
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// Overall width of the matrix.
        /// </summary>
        public int width { get; set; }
        /// <summary>
        /// Overall height of the matrix.
        /// </summary>
        public int height { get; set; }
        /// <summary>
        /// Type of device used in the matrix.
        /// </summary>
        public int devicetype { get; set; }
        /// <summary>
        /// Id of the owning user.
        /// </summary>
        public int userid { get; set; }
        /// <summary>
        /// HightLow flag, used as sent by the server.
        /// </summary>
        public bool HightLow { get; set; }
        /// <summary>
        /// One entry per device placed in the matrix.
        /// </summary>
        public List<reMergeAndDevApiModel> mergeanddev { get; set; }

        /// <summary>
        /// Media files bound to the whole matrix.
        /// </summary>
        public List<reFileAndDevsApiModel> mergeandfile { get; set; }
    }

    /// <summary>
    /// Matrix size request. Width and height are strings here, unlike the int fields of
    /// reMergeBaseApiModel.
    /// </summary>
    public class reMergeParameterApiModel
    {
        /// <summary>
        /// Requested width, as text.
        /// </summary>
        public string width { get; set; }
        /// <summary>
        /// Requested height, as text.
        /// </summary>
        public string height { get; set; }
        /// <summary>
        /// Type of device that forms the matrix.
        /// </summary>
        public DT DeviceType { get; set; }
    }

    /// <summary>
    /// A circle for drawing. The fields are public fields, not properties; Newtonsoft.Json still
    /// serializes them, but data binding that needs properties will not see them.
    /// </summary>
    public class RoundModel
    {
        /// <summary>
        /// x 点的位置（前端用）
        /// </summary>
        public double x = 0;

        /// <summary>
        /// y 点的位置（前端用）
        /// </summary>
        public double y = 0;

        /// <summary>
        /// r 半径
        /// </summary>
        public double r = 0;

        /// <summary>
        /// c 颜色
        /// </summary>

        public string  c= "";
    }

    /// <summary>
    /// A point with double coordinates. Points holds the int version.
    /// </summary>
    public class RoundPointModel
    {
        /// <summary>
        /// x 点的位置
        /// </summary>
        public double x = 0;

        /// <summary>
        /// y 点的位置
        /// </summary>
        public double y = 0;
    }


    /// <summary>
    /// A point with integer coordinates.
    /// </summary>
    public class Points 
    {
        /// <summary>
        /// x 
        /// </summary>

        public int x = 0;

        /// <summary>
        /// y 
        /// </summary>

        public int y = 0;

        
        
    }
    /// <summary>
    /// A matrix defined by row and column counts instead of pixel size.
    /// </summary>
    public class reMergeApiModel
    {
        /// <summary>
        /// Matrix id.
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// Matrix name.
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// Number of rows of screens.
        /// </summary>
        public int row { get; set; }
        /// <summary>
        /// Number of columns of screens.
        /// </summary>
        public int column { get; set; }
        /// <summary>
        /// Type of device used in the matrix.
        /// </summary>
        public int devicetype { get; set; }
        /// <summary>
        /// Id of the owning user.
        /// </summary>
        public int userid { get; set; }
        /// <summary>
        /// HightLow flag, used as sent by the server.
        /// </summary>
        public bool HightLow { get; set; }
        /// <summary>
        /// One entry per device placed in the grid.
        /// </summary>
        public List<reMergeAndDevApiModel> mergeanddev { get; set; }
    }

    /// <summary>
    /// Places one device in a matrix: x and y give its position, row and column its grid cell, and
    /// main marks the master screen.
    /// </summary>
    public class reMergeAndDevApiModel
    {
        /// <summary>
        /// Id of this device-to-matrix link.
        /// </summary>
        public int mergeanddevid { get; set; }
        /// <summary>
        /// Horizontal position of the device in the matrix.
        /// </summary>
        public int x { get; set; }
        /// <summary>
        /// Vertical position of the device in the matrix.
        /// </summary>
        public int y { get; set; }
        /// <summary>
        /// Matrix this link belongs to.
        /// </summary>
        public int mergeid { get; set; }
        /// <summary>
        /// Device this link places.
        /// </summary>
        public int devid { get; set; }
        /// <summary>
        /// Device serial number.
        /// </summary>
        public string sn { get; set; }
        /// <summary>
        /// Grid row of the device.
        /// </summary>
        public int row { get; set; }
        /// <summary>
        /// Grid column of the device.
        /// </summary>
        public int column { get; set; }
        /// <summary>
        /// True for the master device of the matrix.
        /// </summary>
        public bool main { get; set; }
        /// <summary>
        /// Time the link was created.
        /// </summary>
        public DateTime createdatetime { get; set; }
    }

    /// <summary>
    /// Same placement as reMergeAndDevApiModel, but the device is identified by udid and the parent
    /// matrix is nested.
    /// </summary>
    public class reMergeAndDevBaseApiModel
    {
        /// <summary>
        /// Id of this device-to-matrix link.
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// Horizontal position of the device.
        /// </summary>
        public int x { get; set; }
        /// <summary>
        /// Vertical position of the device.
        /// </summary>
        public int y { get; set; }
        /// <summary>
        /// Grid row of the device.
        /// </summary>
        public int row { get; set; }
        /// <summary>
        /// Grid column of the device.
        /// </summary>
        public int column { get; set; }
        /// <summary>
        /// True for the master device of the matrix.
        /// </summary>
        public bool main { get; set; }
        /// <summary>
        /// Device this link places.
        /// </summary>
        public int devid { get; set; }
        /// <summary>
        /// Udid of that device.
        /// </summary>
        public string devudid { get; set; }
        /// <summary>
        /// Matrix this link belongs to.
        /// </summary>
        public int mergeid { get; set; }

        /// <summary>
        /// Parent matrix. It may hold its own mergeanddev list, so serializing it without a
        /// reference loop setting can recurse if the objects point back to each other.
        /// </summary>
        public reMergeBaseApiModel merge { get; set; }
    }
    /// <summary>
    /// One device's identity and grid placement inside a batch request.
    /// </summary>
    public class devIDAndUdid
    {

        /// <summary>
        /// Device id.
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// Device udid.
        /// </summary>
        public string udid { get; set; }
        /// <summary>
        /// Horizontal position of the device.
        /// </summary>
        public int x { get; set; }
        /// <summary>
        /// Vertical position of the device.
        /// </summary>
        public int y { get; set; }
        /// <summary>
        /// Grid row of the device.
        /// </summary>
        public int row { get; set; }
        /// <summary>
        /// Grid column of the device.
        /// </summary>
        public int column { get; set; }
        /// <summary>
        /// True for the master device.
        /// </summary>
        public bool main { get; set; }
    }

    /// <summary>
    /// Batch of device placements for one matrix.
    /// </summary>
    public class reMergeAndDevListBaseApiModel
    {
        /// <summary>
        /// Devices to place.
        /// </summary>
        public List<devIDAndUdid> dev { get; set; }
        /// <summary>
        /// Target matrix.
        /// </summary>
        public int mergeid { get; set; }
    }

    /// <summary>
    /// Batch of devices for one room.
    /// </summary>
    public class reHouseAndDevListBaseApiModel
    {
        /// <summary>
        /// Devices to place.
        /// </summary>
        public List<devIDAndUdid> dev { get; set; }
        /// <summary>
        /// Target room.
        /// </summary>
        public int houseid { get; set; }
    }


    /// <summary>
    /// Binds one file to a target. The target is chosen by whichever of devid, mergeid and houseid
    /// is set.
    /// </summary>
    public class reBindingFileApiModel
    {
        /// <summary>
        /// 设备Id
        /// </summary>
        public int? devid { get; set; }
        /// <summary>
        /// 矩阵Id
        /// </summary>
        public int? mergeid { get; set; }
        /// <summary>
        /// 空间id
        /// </summary>
        public int? houseid { get; set; }
        /// <summary>
        /// 是否为分享媒体
        /// </summary>
        public bool share { get; set; }
        /// <summary>
        /// 媒体文件Id
        /// </summary>
        public int? fileid { get; set; }
        /// <summary>
        /// 播放次数（字段暂时不启用）
        /// </summary>
        public int? playcount { get; set; }
        /// <summary>
        /// 播放时长（字段暂时不启用）
        /// </summary>
        public string residencetime { get; set; }
    }

    /// <summary>
    /// List form of reBindingFileApiModel: several file ids bound to one target in one call.
    /// </summary>
    public class reBindingFileListApiModel
    {
        /// <summary>
        /// 设备Id
        /// </summary>
        public int? devid { get; set; }
        /// <summary>
        /// 矩阵Id
        /// </summary>
        public int? mergeid { get; set; }
        /// <summary>
        /// 空间id
        /// </summary>
        public int? houseid { get; set; }
        /// <summary>
        /// 是否为分享媒体
        /// </summary>
        public bool share { get; set; }
        /// <summary>
        /// 媒体文件Id集合
        /// </summary>
        public List<int> fileid { get; set; }
        /// <summary>
        /// 播放次数（字段暂时不启用）
        /// </summary>
        public int? playcount { get; set; }
        /// <summary>
        /// 播放时长（字段暂时不启用）
        /// </summary>
        public string residencetime { get; set; }
    }

    /// <summary>
    /// Link between a media file and a device, matrix or room. Only the target id that applies is
    /// set; the others are null.
    /// </summary>
    public class reFileAndDevsApiModel
    {
        /// <summary>
        /// Id
        /// </summary>
        public int? id { get; set; }
        /// <summary>
        /// 设备绑定的Id
        /// </summary>
        public int? devid { get; set; }
        /// <summary>
        /// 设备拼接绑定的Id
        /// </summary>
        public int? mergeid { get; set; }
        /// <summary>
        /// 空间绑定的Id
        /// </summary>
        public int? houseid { get; set; }
        /// <summary>
        /// 媒体文件绑定的Id
        /// </summary>
        public int? fileid { get; set; }
        /// <summary>
        /// 播放顺序（字段暂时不启用）
        /// </summary>
        public int? playorder { get; set; }
        /// <summary>
        /// 播放次数（字段暂时不启用）
        /// </summary>
        public int? playcount { get; set; }
        /// <summary>
        /// 播放时长（字段暂时不启用）
        /// </summary>
        public string residencetime { get; set; }
        /// <summary>
        /// 下载百分比
        /// </summary>
        public int? percentage { get; set; }
        /// <summary>
        /// 播放媒体文件详情
        /// </summary>
        public reFileApiModel file { get; set; }
        /// <summary>
        /// 设备类型（0=BOX，1=EDS,2=EDS-Mini）
        /// </summary>
        public int devicetype { get; set; } = 0;
    }

    /// <summary>
    /// Playlist entry for a matrix, carrying the per-device slices that each screen plays.
    /// </summary>
    public class reMergeFileAndDevsApiModel
    {
        /// <summary>
        /// 播放列表id
        /// </summary>
        public int? id { get; set; }
        /// <summary>
        /// 设备id
        /// </summary>
        public int? devid { get; set; }
        /// <summary>
        /// 拼接id
        /// </summary>
        public int? mergeid { get; set; }
        /// <summary>
        /// 空间
        /// </summary>
        public int? houseid { get; set; }
        /// <summary>
        /// 媒体文件Id
        /// </summary>
        public int? fileid { get; set; }
        /// <summary>
        /// 播放顺序（字段暂时不启用）
        /// </summary>
        public int? playorder { get; set; }
        /// <summary>
        /// 播放次数（字段暂时不启用）
        /// </summary>
        public int? playcount { get; set; }
        /// <summary>
        /// 播放时长（字段暂时不启用）
        /// </summary>
        public string residencetime { get; set; }
        /// <summary>
        /// 播放媒体文件详情
        /// </summary>
        public reFileApiModel file { get; set; }
        /// <summary>
        /// 切片信息
        /// </summary>
        public List<reFileSplicingItem> filesplicingitem { get; set; }
    }

    /// <summary>
    /// One slice of a media file for one grid cell. The site mask gives the crop of the whole block
    /// and the layer mask the crop of this layer's image. md5 is the checksum of the slice zip;
    /// compare it before using a download.
    /// </summary>
    public class reFileSplicingItem
    {
        /// <summary>
        /// 媒体切片Id
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 媒体文件Id
        /// </summary>
        public int fileid { get; set; }
        /// <summary>
        /// 媒体切片文件Url
        /// </summary>
        public string fileurl { get; set; }
        /// <summary>
        /// 媒体切片文件路径
        /// </summary>
        public string path { get; set; }
        /// <summary>
        /// zip包md5
        /// </summary>
        public string md5 { get; set; }
        /// <summary>
        /// 切片对应时间点
        /// </summary>
        public DateTime createdatetime { get; set; }
        /// <summary>
        /// 媒体切片状态（0=等待处理，1=处理中，2=处理完成，-1=处理失败）
        /// </summary>
        public int filestatus { get; set; }
        /// <summary>
        /// 切片数量
        /// </summary>
        public int framecount { get; set; }
        /// <summary>
        /// 设备拼接绑定的Id
        /// </summary>
        public int devid { get; set; }
        /// <summary>
        /// 横排
        /// </summary>
        public int row { get; set; }
        /// <summary>
        /// 坚排
        /// </summary>
        public int column { get; set; }
        /// <summary>
        /// 当前整体块裁剪左上下X坐标
        /// </summary>
        public int SharedPrefe_MERGE_siteLeftMask { get; set; }
        /// <summary>
        /// 当前整体块裁剪左上下y坐标
        /// </summary>
        public int SharedPrefe_MERGE_siteTopMask { get; set; }
        /// <summary>
        /// 当前整体块裁剪右下角X坐标
        /// </summary>
        public int SharedPrefe_MERGE_siteRightMask { get; set; }
        /// <summary>
        /// 当前整体块裁剪右下角Y坐标
        /// </summary>
        public int SharedPrefe_MERGE_siteBottomMask { get; set; }
        /// <summary>
        /// 当前层级图片坐标
        /// </summary>
        public int SharedPrefe_MERGE_layerLeftMask { get; set; }
        /// <summary>
        /// 当前层级图片y坐标
        /// </summary>
        public int SharedPrefe_MERGE_layerTopMask { get; set; }
        /// <summary>
        /// 当前层级图片右下角X坐标
        /// </summary>
        public int SharedPrefe_MERGE_layerRightMask { get; set; }
        /// <summary>
        /// 当前层级图片右下角Y坐标
        /// </summary>
        public int SharedPrefe_MERGE_layerBottomMask { get; set; }
    }
}
