/*
 * Describes a file and the devices it goes to, in the shape XmlSerializer needs. SplitFileModel
 * maps to a root element named products, with FileName as a child element and its other scalar
 * members as attributes. Each FileItemModel is written as a FileItem element that holds a path, a
 * device id and a Download flag. No member does more than store its value.
 */
using System.Xml;
using System.Xml.Serialization;

namespace RalreLor.model
{
    [XmlRootAttribute("products")] //XML
    public class SplitFileModel
    {
        private string _fileName;

        private string _fileOriginal;

        private int _fileID;

        private int _fileType;

        private int _playCount;

        private int _residenceTime;

        private int _displayMode;

        /// <summary>
        /// An XmlElement attribute on an array makes XmlSerializer write one FileItem element per
        /// entry straight under products, with no wrapper element; a null array writes none.
        /// </summary>
        private FileItemModel[] _fileItem;

        /// <summary>
        /// FileName is the only string written as an element, while FileOriginal is an attribute;
        /// either is left out of the XML while it is null.
        /// </summary>
        [XmlElementAttribute("FileName")]
        public string FileName
        {
            get
            {
                return _fileName;
            }
            set
            {
                _fileName = value;
            }
        }

        /// <summary>
        /// The int attributes are always written, 0 included, because a value type has no null to
        /// skip; when reading, a missing attribute leaves the field at 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "FileID")]
        public int FileID
        {
            get
            {
                return _fileID;
            }
            set
            {
                _fileID = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "FileType")]
        public int FileType
        {
            get
            {
                return _fileType;
            }
            set
            {
                _fileType = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "PlayCount")]
        public int PlayCount
        {
            get
            {
                return _playCount;
            }
            set
            {
                _playCount = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "ResidenceTime")]
        public int ResidenceTime
        {
            get
            {
                return _residenceTime;
            }
            set
            {
                _residenceTime = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "DisplayMode")]
        public int DisplayMode
        {
            get
            {
                return _displayMode;
            }
            set
            {
                _displayMode = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "FileOriginal")]
        public string FileOriginal
        {
            get
            {
                return _fileOriginal;
            }
            set
            {
                _fileOriginal = value;
            }
        }

        [XmlElementAttribute("FileItem")]
        public FileItemModel[] FileItem
        {
            get
            {
                return _fileItem;
            }

            set
            {
                _fileItem = value;
            }
        }
    }

    /// <summary>
    /// Each entry pairs a FilePath with a DevId; nothing here checks uniqueness, so several entries
    /// can name the same path with different DevId values.
    /// </summary>
    public class FileItemModel
    {
        private string _filePath;
        private int _devId;
        private bool _download;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "FilePath")]
        public string FilePath
        {
            get
            {
                return _filePath;
            }
            set
            {
                _filePath = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "DevId")]
        public int DevId
        {
            get
            {
                return _devId;
            }
            set
            {
                _devId = value;
            }
        }

        /// <summary>
        /// Serialized as the xs:boolean text true or false, for example Download="true".
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Download")]
        public bool Download
        {
            get
            {
                return _download;
            }

            set
            {
                _download = value;
            }
        }
    }

}
