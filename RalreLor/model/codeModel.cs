/*
 * Holds en and zh texts with a locale and an integer code.
 */
namespace RalreLor.model
{
    public class codeModel
    {
        public string en;

        public string zh;

        public string locale;

        public int code;
    }
}
