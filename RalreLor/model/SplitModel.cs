/*
 * Describes a width × height grid of SplitItemModel cells plus identifying strings; both classes
 * only hold values.
 */
namespace RalreLor.model
{
    public class SplitModel
    {
        public int id { get; set; }
        public string main_sn { get; set; }
        public string main_id { get; set; }
        public string main_ip { get; set; }
        public string name { get; set; }
        public int width { get; set; }
        public int height { get; set; }
        public int diameter { get; set; }
        public bool first { get; set; }
        public SplitItemModel[,] items { get; set; }

        public int lang { get; set; }

        public string devicetype { get; set; }

        /// <summary>
        /// Starts as a 1×1 grid: width, height and diameter are 1, and items is a 1×1 array whose
        /// one cell is null; setting width or height later does not resize items.
        /// </summary>
        public SplitModel()
        {
            id = 0;
            main_sn = string.Empty;
            main_id = string.Empty;
            main_ip = string.Empty;
            name = string.Empty;
            width = 1;
            height = 1;
            diameter = 1;
            first = true;
            items = new SplitItemModel[1, 1];
            lang = 0;
            devicetype = string.Empty;
        }
    }

    public class SplitItemModel
    {
        public int row { get; set; }
        public int column { get; set; }
        public int id { get; set; }
        public string sn { get; set; }
        public string mediaPath { get; set; }
        /// <summary>
        /// mediaPath is not set and stays null; sn starts empty.
        /// </summary>
        public SplitItemModel()
        {
            row = 0;
            column = 0;
            id = 0;
            sn = string.Empty;
        }
    }
}
