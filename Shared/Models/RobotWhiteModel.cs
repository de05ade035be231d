using System.Collections;

namespace Shared.Models
{
    /// <summary>
    /// Voice-control enums for attribute, state, action and mode. Their order sets the numeric
    /// value of each member.
    /// </summary>
    public class RobotWhiteModel
    {
        /// <summary>
        /// 属性类型
        /// </summary>
        public enum attribute
        {
            ATTRIBUTE_WIND_SPEED,//风速
            ATTRIBUTE_TEMPERATURE,//温度
            ATTRIBUTE_HUMIDITY,//湿度
            ATTRIBUTE_GEAR,//启停机
            ATTRIBUTE_BRIGHTNESS,//亮度
            ATTRIBUTE_COLOR,//颜色
            ATTRIBUTE_COLOR_TEMP,//色温
            ATTRIBUTE_VOLUME,//音量
            ATTRIBUTE_CHANNEL,//频道
            ATTRIBUTE_HOUR,//时
            ATTRIBUTE_MINUTE,//分
            ATTRIBUTE_SECOND,//秒
        };

        /// <summary>
        /// 状态类型
        /// </summary>
        public enum state
        {
            STATE_ON, //打开
            STATE_OFF,//关闭
            STATE_STOP,//暂停
        }

        /// <summary>
        /// 操作类型
        /// </summary>
        public enum action
        {
            ACTION_TO,//到达
            ACTION_ADD,//提高
            ACTION_REDUCE,//刚调低
        }

        /// <summary>
        /// 模式类型
        /// </summary>
        public enum mode
        {
            MODE_COOL, //制冷
            MODE_HEAT,//制热
            MODE_FAN,//送风
            MODE_DRY, //除湿
            MODE_AUTO,//自动
            MODE_MANUAL, //手动
            MODE_SLEEP, //睡眠
            MODE_WIND_HIGH,//强风
            MODE_WIND_MID,//中风
            MODE_WIND_LOW,//弱风
            MODE_WIND_AUTO,//风量模式：自动
            MODE_WIND_NATURAL,//自然风
            MODE_WIND_NORMAL,//常规风
            MODE_WIND_MUTE,//静音风
            MODE_WIND_SLEEP,//睡眠风
            MODE_WIND_COMFORTABLE,//舒适风
            MODE_PLAY,//播放
            MODE_PAUSE,//暂停
            MODE_MUTE,//静音
            MODE_NEXT,//下一首
            MODE_PREVIOUS,//上一首
            MODE_SWING_ANGLE,//摆风角度
            MODE_SWING_LEFT_RIGHT,//摆风模式：左右
            MODE_SWING_UP_DOWN,//摆风模式：上下
            MODE_PURIFIER,//净化
            MODE_FROST,//除烟
            MODE_ECO,//节能
            MODE_LOCK,//童锁
            MODE_TIMING,//定时
        }
        /// <summary>
        /// 根据选择的属性值的滑动条
        /// </summary>
        public static class attributeValue
        {
            /// <summary>
            /// Static value shared by every caller.
            /// </summary>
            public static int value { get; set; }

            /// <summary>
            /// Yields the slider steps 0.5, 1.5, up to 5.5, which is six values, boxed as double.
            /// </summary>
            public static IEnumerable GetAttributeValue()
            {
                // Stepping by 1 from 0.5 stays exact in double, so 5.5 is reached and included.
                for (double i = 0.5; i <= 5.5; i = i + 1)
                {
                    yield return i;

                };
            }
        }


    }
}
