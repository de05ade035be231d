// ReSharper disable InconsistentNaming

namespace Shared.Models
{
    using Newtonsoft.Json.Linq;
    using Shared.Util;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Carries a single integer id. Like every type in this file it holds only auto-properties and
    /// no logic; if an instance goes through Newtonsoft.Json, which the file imports, each property
    /// name is written as the JSON key exactly as spelled, so renaming a property changes the keys.
    /// </summary>
    public class ID
    {
        public int id { get; set; }
    }
    /// <summary>
    /// udid is an int here, while HouseIdAndDevUdid holds dev_udid as a string, so values do not
    /// pass between the two without conversion.
    /// </summary>
    public class UDID
    {
        public int udid { get; set; }
    }

    public class HouseIdAndDevUdid
    {

        public int houseid { get; set; }
        public string dev_udid { get; set; }

    }
    public class HouseIdAndDevid
    {

        public int houseid { get; set; }
        public int  dev_id { get; set; }

    }
    /// <summary>
    /// devidList has no initializer, so it is null until something assigns it and must be checked
    /// before iterating.
    /// </summary>
    public class HouseIdAndDevidList 
    {
        public int houseid { get; set; }
        public  string name { get; set; }
        public List<int> devidList { get; set; }

    }

    public class MergeIdAndDevid
    {

        public int mergeid { get; set; }
        public int dev_id { get; set; }

    }

    /// <summary>
    /// One share record. createtime and exprietime are non-nullable DateTime, so an unset value
    /// reads as DateTime.MinValue, and the three sharing ids read as 0 when not filled in.
    /// </summary>
    public class reUserShares
    {
        public int id { get; set; }
        public int userid { get; set; }
        public int shareuserid { get; set; }
        public DateTime createtime { get; set; }
        public DateTime exprietime { get; set; }
        public bool enable { get; set; }
        public int sharehousesid { get; set; }
        public int sharemergesid { get; set; }
        public int sharedevsid { get; set; }
        public string username { get; set; }
        public string phonenumber { get; set; }        
        public string email { get; set; }


    }
    /// <summary>
    /// The other user can be given by UDID, phone or email, each a separate string, with the expiry
    /// time beside them.
    /// </summary>
    public class reAddUserShares
    {
        public string userUDID { get; set; }
        public string userPhone { get; set; }
        public string userEmail { get; set; }
        public DateTime exprietime { get; set; }


    }
    public class reShortCut
    {
        public int id { get; set; }
        public int userid { get; set; }
        public int type { get; set; }
        public int originalid { get; set; }
        public DateTime createdatetime { get; set; }
        public string name { get; set; }
    }
    /// <summary>
    /// password and confirmpassword are both plain strings, and nothing in this type compares them;
    /// stats is typed as RegisterStateType.
    /// </summary>
    public class reUserBinding
    {
        public String mobile { get; set; }
        public String email { get; set; }
        public String password { get; set; }
        public String confirmpassword { get; set; }
        public  String appid { get; set; }
        public  String code { get; set; }
        public RegisterStateType stats { get; set; }
    }
    /// <summary>
    /// Profile shape with both gender and ismale as separate bools; nothing in the type keeps the
    /// two in step.
    /// </summary>
    public class UserInfoViewModel
    {
        /// <summary>
        ///     QQ号
        /// </summary>
        public string qq { get; set; }

        /// <summary>
        ///     邮箱
        /// </summary>
        public string email { get; set; }

        /// <summary>
        ///     邮箱验证
        /// </summary>
        public bool emailconfirmed { get; set; }

        /// <summary>
        ///     手机号验证
        /// </summary>
        public bool phonenumberconfirmed { get; set; }

        /// <summary>
        ///     性别
        /// </summary>
        public bool gender { get; set; }

        /// <summary>
        ///     城市
        /// </summary>
        public string city { get; set; }

        /// <summary>
        ///     省份
        /// </summary>
        public string province { get; set; }

        /// <summary>
        ///     国家
        /// </summary>
        public string country { get; set; }

        /// <summary>
        ///     头像地址
        /// </summary>
        public string avatarurl { get; set; }

        /// <summary>
        ///     第三方登录标识
        /// </summary>
        public string openid { get; set; }

        /// <summary>
        ///     是否已注册
        /// </summary>
        public bool hasregistered { get; set; }

        /// <summary>
        ///     登录提供方
        /// </summary>
        public string loginprovider { get; set; }

        /// <summary>
        ///     手机号
        /// </summary>
        public string phonenumber { get; set; }

        /// <summary>
        ///     帐号
        /// </summary>
        public string username { get; set; }

        /// <summary>
        ///     QQ列表显示名称
        /// </summary>
        public string nickname { get; set; }

        /// <summary>
        ///     UID
        /// </summary>
        public int id { get; set; }

        /// <summary>
        ///     性别
        /// </summary>
        public bool ismale { get; set; }

        public bool isadmin { get; set; }
        public bool isproxy { get; set; }
        public int currenthouseid { get; set; }
        /// <summary>
        /// shareexptime is a string rather than a DateTime, so any reader has to parse it.
        /// </summary>
        public string shareexptime { get; set; }
        public string udid { get; set; }
        /// <summary>
        /// The four lists below have no initializer and start null rather than empty.
        /// </summary>
        public List<reDevsApiModel> devs { get; set; }
        public List<reHouseApiModel> house { get; set; }
        public List<reUserShares> shareuser { get; set; }
        public List<reUserShares> beshareuser { get; set; }

        /// <summary>
        /// hashedpsw sits in the same object as the profile fields, so anything that sends this
        /// type sends this value too.
        /// </summary>
        public string hashedpsw { get; set; }
    }
}
