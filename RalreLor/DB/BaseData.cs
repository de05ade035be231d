/*
 * Saves split layouts to XML and hands out file IDs. The static fields hold the file paths, built
 * from the working directory when the class is first used, plus a shared layout list, a current
 * layout and a file list. GetFileID returns the lowest positive ID not yet used in Sfm.
 * UpdateSplitData and UpdateSplitDataList each build a new XmlHelper document: a root, then for
 * each layout one header node of layout fields and one node per grid cell. They save it to XmlPath
 * or XmlPath2.
 */
using RalreLor.model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace RalreLor.DB
{
    public class BaseData
    {
        public static string XmlPath = Directory.GetCurrentDirectory() + @"\SplitData.xml";
        public static string XmlPath2 = Directory.GetCurrentDirectory() + @"\SplitDataList.xml";
        public static List<RalreLor.model.SplitModel> smList = new List<RalreLor.model.SplitModel>();
        public static SplitModel sm = null;

        public static List<SplitFileModel> Sfm = null;

        /// <summary>
        /// 获取文件ID
        /// </summary>
        /// <returns></returns>
        public static int GetFileID()
        {
            // A null or empty list returns 1 and leaves Sfm as a new empty list. The returned ID
            // is not added to Sfm.
            if (Sfm == null || Sfm.Count() == 0)
            {
                Sfm = new List<SplitFileModel>();
                return 1;
            }
            else
            {
                int n = 0;
                // Walks the IDs in ascending order and returns the first gap. For IDs 1, 2, 4, n
                // becomes 1 and then 2, and at 4 the test 3 < 4 returns 3. Duplicates and IDs of
                // zero or less never move n backward, so 1, 1, 3 returns 2.
                foreach (var m in Sfm.OrderBy(x => x.FileID))
                {
                    if (n + 1 < m.FileID)
                    {
                        return n + 1;
                    }
                    else if (m.FileID >= n)
                    {
                        n = m.FileID;
                    }
                }
                // With no gap, the next ID follows the largest, so 1, 2, 3 gives 4.
                return n + 1;
            }
        }


        public static string XmlFilePath = Directory.GetCurrentDirectory() + @"\FileData.xml";
        /// <summary>
        /// 更新XML数据
        /// </summary>
        public static void UpdateSplitData(SplitModel sm)
        {
            string rootName = @"root";
            string title = @"split";

            string key = @"R";


            
            // A new helper is made on each call, so the document built here holds only this
            // layout.
            XmlHelper xmlHelper = new XmlHelper();
            xmlHelper.CreateXmlRoot(rootName);


            // The header node carries the layout's own fields and comes before its cell nodes.
            xmlHelper.CreatXmlNode(rootName, title, sm.id, sm.main_id, sm.main_ip, sm.name, sm.devicetype, sm.diameter, sm.width, sm.height, sm.first, sm.lang);

            // Rows and columns are written from 1, but items is indexed from 0. So items must be
            // at least height by width, or the indexing throws. With width 2 and height 1, the
            // cells written are row 1 column 1 and row 1 column 2.
            for (int i = 1; i <= sm.height; i++)
            {
                for (int j = 1; j <= sm.width; j++)
                {

                    int id = 0;
                    string sn = string.Empty;
                    string mediaPath = string.Empty;
                    // An empty cell is still written, with id 0 and empty sn and mediaPath, so
                    // every grid position gets a node.
                    if(sm.items[i-1, j - 1] != null)
                    {
                        id = sm.items[i - 1, j - 1].id;
                        if(sm.items[i - 1, j - 1].sn != null)
                        {
                            sn = sm.items[i - 1, j - 1].sn;
                        }
                        if(sm.items[i - 1, j - 1].mediaPath != null)
                        {
                            mediaPath = sm.items[i - 1, j - 1].mediaPath;
                        }
                    }


                    xmlHelper.CreatXmlNode(rootName, title, key, "column", j.ToString(), "row", i.ToString(), "id", id.ToString(), "sn", sn.ToString(), "mediaPath", mediaPath.ToString(), string.Empty);

                }
            }


            xmlHelper.XmlSave(XmlPath);

        }

        /// <summary>
        /// 更新XML数据
        /// </summary>
        public static void UpdateSplitDataList(List<SplitModel> smList)
        {
            string rootName = @"root";
            string title = @"split";

            string key = @"R";



            XmlHelper xmlHelper = new XmlHelper();
            xmlHelper.CreateXmlRoot(rootName);
            foreach (var sm in smList)
            {
                // The layout name is passed as the node title in place of split, so the nodes of
                // each layout are told apart by name.
                xmlHelper.CreatXmlNode(rootName, sm.name, sm.id, sm.main_id, sm.main_ip, sm.name, sm.devicetype, sm.diameter, sm.width, sm.height, sm.first, sm.lang);

                for (int i = 1; i <= sm.height; i++)
                {
                    for (int j = 1; j <= sm.width; j++)
                    {

                        int id = 0;
                        string sn = string.Empty;
                        string mediaPath = string.Empty;
                        if (sm.items[i - 1, j - 1] != null)
                        {
                            id = sm.items[i - 1, j - 1].id;
                            if (sm.items[i - 1, j - 1].sn != null)
                            {
                                sn = sm.items[i - 1, j - 1].sn;
                            }
                            if (sm.items[i - 1, j - 1].mediaPath != null)
                            {
                                mediaPath = sm.items[i - 1, j - 1].mediaPath;
                            }
                        }


                        xmlHelper.CreatXmlNode(rootName, sm.name, key, "column", j.ToString(), "row", i.ToString(), "id", id.ToString(), "sn", sn.ToString(), "mediaPath", mediaPath.ToString(), string.Empty);

                    }
                }

            }


            // The list is written to a different file from the single layout saved by
            // UpdateSplitData.
            xmlHelper.XmlSave(XmlPath2);

        }
    }

}
