using System;

namespace Shared.Model
{
    /// <summary>
    /// 色彩
    /// </summary>
    public class RGB
    {
        /// <summary>
        /// 红色
        /// </summary>
        public Byte R { get; set; }
        /// <summary>
        /// 绿色
        /// </summary>
        public Byte G { get; set; }
        /// <summary>
        /// 蓝色
        /// </summary>
        public Byte B { get; set; }

        /// <summary>
        /// 色彩初始化
        /// </summary>
        public RGB()
        {
            R = 0;
            B = 0;
            G = 0;
        }

        /// <summary>
        /// 色彩初始化
        /// </summary>
        public RGB(Byte r, Byte g, Byte b)
        {
            R = r;
            B = b;
            G = g;
        }

        /// <summary>
        /// 色彩初始化
        /// </summary>
        public RGB(RGB value)
        {
            R = value.R;
            B = value.B;
            G = value.G;
        }

        /// <summary>
        /// 色彩初始化
        /// </summary>
        public virtual void Initialization()
        {
            R = 0;
            B = 0;
            G = 0;
        }

        /// <summary>
        /// 静态初始化色彩
        /// </summary>
        public static RGB Init()
        {
            return new RGB { R = 0, G = 0, B = 0 };
        }
    }
}
