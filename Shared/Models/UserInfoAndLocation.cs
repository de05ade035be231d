namespace Shared.Models
{
    #region 微信用户基本信息和定位信息
    /// <summary>
    /// Holds a user's profile and location fields as one flat object. Coordinates, speed and
    /// altitude are doubles, while the three accuracy values are strings, so code that reads them
    /// must parse them.
    /// </summary>
    public class UserInfoAndLocation
    {
        /// <summary>
        /// 00000001
        /// </summary>
        public string qq { get; set; }
        /// <summary>
        /// 昵称,
        /// </summary>
        public string nickname { get; set; }
        /// <summary>
        /// 用户名,
        /// </summary>
        public string username { get; set; }
        /// <summary>
        /// 性别,true or false
        /// </summary>
        public bool gender{get;set;}
        /// <summary>
        /// 城市,beijing
        /// </summary>
        public string city { get; set; }
        /// <summary>
        /// 省份,beijing
        /// </summary>
        public string province { get; set; }
        /// <summary>
        /// 国家,beijing
        /// </summary>
        public string country { get; set; }
        /// <summary>
        /// 图片路径,
        /// </summary>
        public string avatarurl { get; set; }
        /// <summary>
        /// openid,
        /// </summary>
        public string openid { get; set; }
        /// <summary>
        /// sessionkey,
        /// </summary>
        public string sessionkey { get; set; }
        /// <summary>
        /// 语言,zh_CN
        /// </summary>
        public string languages { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double latitude { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double longitude { get; set; }
        /// <summary>
        /// 速度,
        /// </summary>
        public double speed { get; set; }
        /// <summary>
        /// 精确度,
        /// </summary>
        public string accuracy { get; set; }
        /// <summary>
        /// 高度,
        /// </summary>
        public double altitude { get; set; }
        /// <summary>
        /// 垂直精度,
        /// </summary>
        public string verticalAccuracy { get; set; }
        /// <summary>
        /// 水平精度,
        /// </summary>
        public string horizontalAccuracy { get; set; }
        /// <summary>
        /// 地址信息,
        /// </summary>
        public string address { get; set; }
        /// <summary>
        /// 手机号码信息，
        /// </summary>
        public string encryptedData { get; set; }
        /// <summary>
        /// 手机号码信息，
        /// </summary>
        public string iv { get; set; }
        /// <summary>
        ///  unionid唯一标识，
        /// </summary>
        public string unionId { get; set; }
        /// <summary>
        /// 包含国家区号
        /// </summary>
        public string phonenumber { get; set; }
    }

    #endregion
}
