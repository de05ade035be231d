using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using RalreLor.model;

namespace RalreLor.DB
{
    /// <summary>
    /// The media list (FileData.xml) saved and read with XmlSerializer.
    /// </summary>
    public class XmlSerializerData
    {
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(List<SplitFileModel>));

        /// <summary>
        /// Null when the file is missing or unreadable.
        /// </summary>
        public List<SplitFileModel> ReadPO(string path)
        {
            try
            {
                using (FileStream fs = File.OpenRead(path))
                    return (List<SplitFileModel>)serializer.Deserialize(fs);
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        public void CreatePO(string path, List<SplitFileModel> list)
        {
            using (FileStream fs = File.Create(path))
                serializer.Serialize(fs, list);
        }
    }
}
