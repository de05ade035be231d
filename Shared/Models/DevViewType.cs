/*
 * Translates device categories between the DT enum, English names and Chinese display labels.
 * FromStringChn first turns a Chinese label into the English name and then calls FromString, so
 * both parsing paths share one mapping. The mappings are not complete in either direction: Relay,
 * Alarm and Combination have no Chinese label, and Relay and Alarm have no English name either.
 * Those values come back as Undef or as the "Undefined" text.
 */
using Newtonsoft.Json;
using System.Linq;

namespace Shared.Models
{
    public class DevViewType
    {
        public enum DT
        {
            Light,
            Socket,
            Camera,
            Music,
            Curtain,
            Sensor,
            Appliances,
            Rounter,
            Combination,
            Lock,
            HomeTheater,
            Relay,
            Alarm,
            All,
            Undef
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "light", null, "Relay" and "Alarm" all give
        /// Undef.
        /// </summary>
        public static DT FromString(string dt)
        {
            if (dt == "All") return DT.All;
            else if (dt == "Appliances") return DT.Appliances;
            else if (dt == "Camera") return DT.Camera;
            else if (dt == "Curtain") return DT.Curtain;
            else if (dt == "Light") return DT.Light;
            else if (dt == "Music") return DT.Music;
            else if (dt == "Sensor") return DT.Sensor;
            else if (dt == "Socket") return DT.Socket;
            else if (dt == "Rounter") return DT.Rounter;
            else if (dt == "HomeTheater") return DT.HomeTheater;
            else if (dt == "Lock") return DT.Lock;
            else if (dt == "Combination") return DT.Combination;
            else return DT.Undef;
        }

        /// <summary>
        /// Each label is compared in turn, and any label that matches none leaves en empty, which
        /// FromString maps to Undef. For example, 网关 becomes "Rounter" and then DT.Rounter.
        /// </summary>
        public static DT FromStringChn(string dt)
        {
            string en = "";
            if (dt == "全部设备") en = "All";
            if (dt == "家电") en = "Appliances";
            if (dt == "监控") en = "Camera";
            if (dt == "窗帘") en = "Curtain";
            if (dt == "灯光") en = "Light";
            if (dt == "音乐") en = "Music";
            if (dt == "传感器") en = "Sensor";
            if (dt == "开关插座") en = "Socket";
            if (dt == "网关") en = "Rounter";
            if (dt == "家庭影院") en = "HomeTheater";
            if (dt == "智能锁") en = "Lock";
            return FromString(en);
        }
        /// <summary>
        /// Static overload taking a DT, not an override of object.ToString. Combination, Relay,
        /// Alarm and Undef all return "Undefined", and FromString turns that text into Undef.
        /// </summary>
        public static string ToString(DT dt)
        {
            if (dt == DT.All) return "All";
            else if (dt == DT.Appliances) return "Appliances";
            else if (dt == DT.Camera) return "Camera";
            else if (dt == DT.Curtain) return "Curtain";
            else if (dt == DT.Light) return "Light";
            else if (dt == DT.Music) return "Music";
            else if (dt == DT.Sensor) return "Sensor";
            else if (dt == DT.Socket) return "Socket";
            else if (dt == DT.Rounter) return "Rounter";
            else if (dt == DT.HomeTheater) return "HomeTheater";
            else if (dt == DT.Lock) return "Lock";
            else return "Undefined";
        }

        /// <summary>
        /// Returns exactly the labels FromStringChn accepts. Values without a label give 未定义, which
        /// FromStringChn maps to Undef.
        /// </summary>
        public static string ToStringChn(DT dt)
        {
            if (dt == DT.All) return "全部设备";
            else if (dt == DT.Appliances) return "家电";
            else if (dt == DT.Camera) return "监控";
            else if (dt == DT.Curtain) return "窗帘";
            else if (dt == DT.Light) return "灯光";
            else if (dt == DT.Music) return "音乐";
            else if (dt == DT.Sensor) return "传感器";
            else if (dt == DT.Socket) return "开关插座";
            else if (dt == DT.Rounter) return "网关";
            else if (dt == DT.HomeTheater) return "家庭影院";
            else if (dt == DT.Lock) return "智能锁";
            else return "未定义";
        }
    }
}
