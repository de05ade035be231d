/*
 * Plain data holders for API results, house views and robot or music requests, with reHouseCmb as
 * the only type that has logic. reHouseCmb wraps either an owned house or a shared house record
 * and answers id, name, expiry and device queries from whichever one is present, checking the
 * owned house first. Its device list is taken from the chosen house when it is constructed.
 * Scenes, schedules and shortcuts start null and custom functions start as an empty list; the
 * caller fills all of them.
 */
using System;
using System.Collections.Generic;

namespace Shared.Models
{
    /// <summary>
    /// Generic envelope pairing a type tag with a payload of any type T.
    /// </summary>
    public class reApiRespRobotWhiteModel<T>
    {
        public string type { get; set; }
        public T data { get; set; }
    }


    /// <summary>
    /// Result text paired with an integer id.
    /// </summary>
    public class reApiReturnId
    {
        public string result;
        public int id;
    }


    public class reHouseCmb
    {
        public reHouseApiModel currenthouse;
        public reHouseShareApiModel currenthouseshare;

        /// <summary>
        /// Either argument may be null. The device list comes from h when it is non-null, otherwise
        /// from hs, otherwise it stays null.
        /// </summary>
        public reHouseCmb(reHouseApiModel h, reHouseShareApiModel hs)
        {
            currenthouse = h;
            currenthouseshare = hs;
            if (currenthouse != null)
            {
                _devs = currenthouse.devs;
            }
            else if (currenthouseshare != null)
            {
                _devs = currenthouseshare.devs;
            }
            else _devs = null;
        }
        /// <summary>
        /// Set only by the constructor or the devs setter. Reassigning currenthouse or
        /// currenthouseshare later changes id, name and expire, but this list still points at the
        /// devices picked at construction.
        /// </summary>
        private List<reDevsBaseApiModel> _devs;
        public List<reDevsBaseApiModel> devs
        {
            get => _devs;
            set => _devs = value;
        }
        /// <summary>
        /// Returns the owned house's id, else the shared record's houseid, else 0, so 0 also means
        /// neither house is set.
        /// </summary>
        public int id
        {
            get
            {
                if (currenthouse != null) return currenthouse.id;
                else if (currenthouseshare != null) return currenthouseshare.houseid;
                else return 0;
            }
        }
        public string name
        {
            get
            {
                if (currenthouse != null) return currenthouse.name;
                else if (currenthouseshare != null) return currenthouseshare.housename;
                else return null;
            }
        }
        /// <summary>
        /// An owned house reports the fixed text "no limit" rather than a date, while a shared
        /// house reports its raw extime string.
        /// </summary>
        public string expire
        {
            get
            {
                if (currenthouse != null) return "no limit";
                else if (currenthouseshare != null) return currenthouseshare.extime;
                else return null;
            }
        }

        private List<reSenceApiModel> _scences;
        private List<reScheduleApiModel> _schedule;
        private List<reShortCutApiModel> _shortcut;
        /// <summary>
        /// Unlike the other lists, this one starts as an empty list, so Selfmoitons is non-null
        /// until a caller assigns null.
        /// </summary>
        private List<reSelfmotion> _selfmoitons = new List<reSelfmotion>();
        public List<reSenceApiModel> scences
        {
            get => _scences;
            set => _scences = value;
        }
        public List<reScheduleApiModel> schedule
        {
            get => _schedule;
            set => _schedule = value;
        }

        //快捷操作
        public List<reShortCutApiModel> shortcut
        {
            get => _shortcut;
            set => _shortcut = value;
        }

        //自定义功能
        public List<reSelfmotion> Selfmoitons
        {
            get => _selfmoitons;
            set => _selfmoitons = value;
        }

        /// <summary>
        /// True only when an owned house is present; a shared-only or empty wrapper is not owned.
        /// </summary>
        public bool IsOwn()
        {
            if (currenthouse == null && currenthouseshare == null) return false;
            else if (currenthouse != null) return true;
            return false;
        }
        /// <summary>
        /// An empty wrapper counts as expired, and an owned house never does.
        /// </summary>
        public bool IsExpire()
        {
            if (currenthouse == null && currenthouseshare == null) return true;
            else if (currenthouse != null) return false;
            else if (currenthouseshare != null)
            {
                // Defaulting to now means an extime that Convert.ToDateTime cannot parse counts as
                // expired, because the comparison below treats an endtime equal to now as expired.
                // A null extime converts to DateTime.MinValue and is expired as well.
                DateTime endtime = Shared.Helper.AHelper.NowDateTime();
                try
                {
                    // Parsing follows the current culture's date format. For example, an extime
                    // one day after NowDateTime makes the method return false.
                    endtime = Convert.ToDateTime(currenthouseshare.extime);
                }catch
                {

                }

                if (endtime <= Shared.Helper.AHelper.NowDateTime()) return true;
                else return false;
            }
            return true;
        }
        public bool IsNull()
        {
            if (currenthouse == null && currenthouseshare == null) return true;
            return false;
        }
    }

    //机器人白名单：出品脑/获取设备状态请求
    public class rdDBW
    {
        public string id { get; set; }
        public string name { get; set; }
        public string type { get; set; }
        public string state { get; set; }
        public string roomId { get; set; }
        public string floorId { get; set; }
    }

    public class rsbBW
    {
        public string id { get; set; }
        public string name { get; set; }
    }
    public class rdBW
    {
        public string uuid { get; set; }
        public string name { get; set; }
        public string state { get; set; }
        public string action { get; set; }
        public string attribute { get; set; }
        public string attributeValue { get; set; }
        public string mode { get; set; }
        public string floor { get; set; }
        public string room { get; set; }
        public string original { get; set; }
    }

    public class reSceneBobotWhiteSetApiModel
    {
        public string uuid { get; set; }
        public string cmd { get; set; }
        public string original { get; set; }
    } 
    
    public class reMusicDownBobotWhiteSetApiModel
    {
        public string uuid { get; set; }
        public string cmd { get; set; }
        public string ordinal { get; set; }
        public string singer { get; set; }
        public string album { get; set; }
        public string floor { get; set; }
        public string name { get; set; }
        public string songname { get; set; }
        public string suffix { get; set; }
        public string original { get; set; }

        //控制类型使用字段
        public string mode { get; set; }//模式
        public string tag { get; set; }//标记
        public string url { get; set; }//音乐源文件uri
    }

    public class playDownStats
    {
        public string devId { get; set; }
        public string floor { get; set; }
        public string ordinal { get; set; }
        public string state { get; set; }
        public DateTime dDateTime { get; set; }
    }

    public class reMusicOrdinalState
    {
        public string devId { get; set; }
        public string floor { get; set; }
        public string ordinal { get; set; }
        public string state { get; set; }
        public string param { get; set; }

    }

    public class reBlogApiModel
    {
        public int id { get; set; }
        public string name { get; set; }
        public string isread { get; set; }
        public int userid { get; set; }
        public string text { get; set; }
        public string url { get; set; }
        public string creatdate { set; get; }//创建日期
    }
}
