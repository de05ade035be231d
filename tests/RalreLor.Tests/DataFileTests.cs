using System.Collections.Generic;
using System.IO;
using RalreLor.DB;
using RalreLor.model;
using Xunit;

namespace RalreLor.Tests
{
    public class DataFileTests
    {
        [Fact]
        public void WallsSavedByBaseDataReadBackByXmlHelper()
        {
            var walls = new List<SplitModel>
            {
                SplitModelOf("wallA", 2, 1, "AABBCCDDEE01", "AABBCCDDEE02"),
                SplitModelOf("wallB", 1, 3, "AABBCCDDEE03", "", "AABBCCDDEE05"),
            };
            walls[1].first = true;
            // Written through BaseData and read back through XmlHelper, so this passes only while
            // both agree on the file's layout.
            BaseData.UpdateSplitDataList(walls);

            List<SplitModel> read = new XmlHelper().GetXmlNodelList("root");

            Assert.Equal(2, read.Count);
            Assert.Equal("wallA", read[0].name);
            Assert.Equal(2, read[0].width);
            Assert.Equal(1, read[0].height);
            Assert.Equal("AABBCCDDEE02", read[0].items[0, 1].sn);
            Assert.Equal(3, read[1].height);
            Assert.True(read[1].first);
            // An empty serial comes back as an empty string and keeps its cell.
            Assert.Equal("", read[1].items[1, 0].sn);
            Assert.Equal("AABBCCDDEE05", read[1].items[2, 0].sn);
        }

        internal static SplitModel SplitModelOf(string name, int width, int height, params string[] sns)
        {
            var sm = new SplitModel { name = name, width = width, height = height, diameter = 42, main_id = "", main_ip = "", devicetype = "" };
            sm.items = new SplitItemModel[height, width];
            // Cells fill row by row: with width 1, the third serial goes to items[2, 0], row 3,
            // column 1 in the 1-based fields. Cells past the serials stay null.
            for (int i = 0; i < sns.Length; i++)
                sm.items[i / width, i % width] = new SplitItemModel { row = i / width + 1, column = i % width + 1, sn = sns[i], mediaPath = "" };
            return sm;
        }
    }
}
