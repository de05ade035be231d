/*
 * Declares six check styles, numbered 0 to 5 by default.
 */
using System.Windows.Forms;

namespace myButtonCheckTest
{
    public enum CheckStyle
    {
       style1,
       style2,
       style3,
       style4,
       style5,
       style6,
       
    }
}
