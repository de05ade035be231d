/*
 * Reads and writes XML files in two ways. The static methods each load a file from a path, read or
 * change it, and save edits back to the same path, keeping no state between calls. The instance
 * methods share one in-memory document. CreateXmlRoot must run first to add the declaration and
 * root, then CreatXmlNode calls append elements found by XPath, and XmlSave writes the result.
 * GetXmlNodel and GetXmlNodelList reload that same document from the paths in BaseData and turn
 * its elements into SplitModel objects, each holding a row-by-column grid of SplitItemModel.
 */
using System;
using System.Data;
using System.Xml;
using System.Collections;
using System.IO;
using RalreLor.model;
using System.Collections.Generic;

namespace RalreLor.DB
{
    public class XmlHelper:IDisposable
    {
        /// <summary>
        /// Set by the first Dispose(bool) call, whether from Dispose or the finalizer, so later
        /// calls return at once.
        /// </summary>
        private bool _alreadyDispose = false;
        /// <summary>
        /// Shared by every instance method. The CreatXmlNode overloads build into it, and
        /// GetXmlNodel and GetXmlNodelList replace its whole content when they call Load, so
        /// anything built but not yet saved is lost.
        /// </summary>
        XmlDocument xmlDoc = new XmlDocument();
        /// <summary>
        /// Only CreateXmlRoot assigns this and xmlElem, to the declaration and root it creates.
        /// </summary>
        XmlNode xmlNode;
        XmlElement xmlElem;

        public XmlHelper()
        {
        }
        /// <summary>
        /// Load a complete set of XML data
        /// </summary>
        /// <param name="XmlPath">XML路径</param>
        public static DataSet GetXml(string XmlPath)
        {
            // ReadXml infers tables and columns from the element structure of the file when the
            // DataSet has no schema.
            DataSet xmlData = new DataSet();
            xmlData.ReadXml(XmlPath);
            return xmlData;
        }
        /// <summary>
        /// Read XML nodes and return strings
        /// </summary>
        /// <param name="XmlPath">XML路径</param>
        /// <param name="Node">要读取的节点</param>
        public static string ReadXmlReturnNode(string XmlPath, string Node)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(XmlPath);         //加载XML文件
            // GetElementsByTagName matches elements with this name at any depth, in document
            // order.
            XmlNodeList xnl = doc.GetElementsByTagName(Node);    //读取Node节点

            // Only the text of the first match is returned. With no match, Item(0) gives null and
            // the call throws NullReferenceException.
            return xnl.Item(0).InnerText.ToString();

        }
        /// <summary>
        /// Gets the node in the specified node
        /// </summary>
        /// <param name="xmlPath"></param>
        /// <param name="XmlPathNode">Path to the node to read</param>
        public static DataSet GetXmlData(string xmlPath, string XmlPathNode)
        {
            XmlDocument docParent = new XmlDocument();
            docParent.Load(xmlPath);     //加载XML文件
            DataSet ds = new DataSet();
            // XmlPathNode is an XPath expression, and only its first match is read. OuterXml
            // includes that element's own tag, so the DataSet sees it as the root of the XML it
            // parses.
            StringReader mysr = new StringReader(docParent.SelectSingleNode(XmlPathNode).OuterXml);   //选择要读取的节点
            ds.ReadXml(mysr);
            return ds;
        }

        /// <summary>
        /// Sets one attribute on every direct child of the root that is named table and whose
        /// select_attribute equals select_value, then saves the file in place.
        /// </summary>
        public static void XmlNodeReplace(string xmlPath, string table, string select_attribute, string select_value, string attribute, string value)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlPath);
            int count = doc.ChildNodes.Count;
            // Index 1 takes the second top-level node. In a file written by CreateXmlRoot, the
            // first is the XML declaration and the second is the root element.
            XmlNode root = doc.ChildNodes[1];
            for (int i = 0; i < root.ChildNodes.Count; i++)
            {
                XmlNode xn1 = root.ChildNodes[i];
                if (xn1.Name == table)
                {
                    // The loop does not stop at the first match, so all matching elements are
                    // updated. If an element named table lacks select_attribute, the indexer
                    // returns null and reading Value throws.
                    if (xn1.Attributes[select_attribute].Value == select_value)
                    {
                        // The attribute must already exist, because the Attributes indexer does
                        // not create one.
                        xn1.Attributes[attribute].Value = value;
                    }
                }
            }
            doc.Save(xmlPath);

        }
        /// <summary>
        /// Delete XML nodes
        /// </summary>
        /// <param name="xmlPath">XML路径</param>
        /// <param name="Node">节点的路径</param>
        public static void XmlNodeDelete(string xmlPath, string Node)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlPath);     //加载XML文件
            // The parent path is everything before the last slash, so "/root/a/b" gives "/root/a".
            // A path without a slash makes LastIndexOf return -1, and Substring then throws
            // ArgumentOutOfRangeException.
            string ParentNode = Node.Substring(0, Node.LastIndexOf("/"));
            // Only the first node matching Node is removed. It must be a direct child of the first
            // node matching the parent path, or RemoveChild throws.
            doc.SelectSingleNode(ParentNode).RemoveChild(doc.SelectSingleNode(Node));     //删除节点
            doc.Save(xmlPath);       //保存
        }
        /// <summary>
        /// Inserts XML nodes
        /// </summary>
        /// <param name="xmlPath">XML路径</param>
        /// <param name="MailNode">要添加节点所在的父节点</param>
        /// <param name="ChildNode">要添加的节点</param>
        /// <param name="Element">相对应的节点名称</param>
        /// <param name="Content">存放内容</param>
        public static void XmlInsertNode(string xmlPath, string MailNode, string ChildNode, string Element, string Content)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlPath);     //加载XML文件

            // MailNode is an XPath expression, and the new element goes under its first match.
            XmlNode root = doc.SelectSingleNode(MailNode);   //查找节点
            // Together with the lines below, this builds ChildNode containing Element, which holds
            // Content as a CDATA section. CDATA keeps markup characters in Content as literal text
            // without escaping them.
            XmlElement xe1 = doc.CreateElement(ChildNode);   //创建子节点
            root.AppendChild(xe1);

            XmlElement xesub1 = doc.CreateElement(Element);   //子节点的相对应的节点
            XmlCDataSection xe = doc.CreateCDataSection(Content);     //CDATA数据
            xesub1.AppendChild(xe);     //添加CDATA数据
            xe1.AppendChild(xesub1);      //添加节点数据

            doc.Save(xmlPath);

        }
        /// <summary>
        /// 插入子节点
        /// </summary>
        /// <param name="xmlPath">xml路径</param>
        /// <param name="MainNode">要添加子节点的父节点路径</param>
        /// <param name="Element">子节点名称</param>
        /// <param name="Attrib">子节点属性</param>
        /// <param name="AttribContent">属性内容</param>
        /// <param name="Content">子节点内容</param>
        public static void XmlInsertElement(string xmlPath, string MainNode, string Element, string Attrib, string AttribContent, string Content)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlPath);     //加载XML文件

            XmlNode root = doc.SelectSingleNode(MainNode);    //查找要添加节点的父节点路径
            XmlElement xe1 = doc.CreateElement(Element);   //创建子节点名称
            xe1.SetAttribute(Attrib, AttribContent);      //设置子节点属性
            // InnerText escapes characters such as < and & when the document is written.
            xe1.InnerText = Content;    //子节点内容
            root.AppendChild(xe1);      //添加节点

            doc.Save(xmlPath);      //保存
        }
        /// <summary>
        /// Same as the overload above, but without an attribute. The new element is appended after
        /// any existing children of the first MainNode match.
        /// </summary>
        public static void XmlInsertElement(string xmlPath, string MainNode, string Element, string Content)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlPath);     //加载XML文件

            XmlNode root = doc.SelectSingleNode(MainNode);    //查找要添加节点的父节点路径
            XmlElement xe1 = doc.CreateElement(Element);   //创建子节点名称
            xe1.InnerText = Content;    //子节点内容
            root.AppendChild(xe1);      //添加节点

            doc.Save(xmlPath);      //保存
        }

        //----------------------------------------------------------

        /// <summary>
        /// Create an XML root node
        /// </summary>
        /// <param name="root"></param>
        public void CreateXmlRoot(string root)
        {// Create format information
            // The declaration has to be appended before the root element. A second call on the
            // same instance throws, because a document can hold only one declaration and one
            // document element.
            xmlNode = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            xmlDoc.AppendChild(xmlNode);
            // 创建根节点 
            xmlElem = xmlDoc.CreateElement("", root, "");
            xmlDoc.AppendChild(xmlElem);
        }
        /// <summary>
        /// Create an XML node
        /// </summary>
        /// <param name="mainNode">主节点</param>
        /// <param name="node">添加节点</param>
        /// <param name="id">添加节点ID值，数字</param>
        /// <param name="name">名称</param>
        /// <param name="deviceType">设备类型</param>
        /// <param name="diameter">大屏弧形半径</param>
        /// <param name="width">大屏宽度</param>
        /// <param name="height">大屏高度</param>
        public XmlElement CreatXmlNode(string mainNode, string node, int id,string main_id,string main_ip, string name,string deviceType,int  diameter, int width, int height,bool first,int lang)
        {
            // Writes the same attribute names that GetXmlNodel and GetXmlNodelList read back. The
            // bool becomes "True" or "False", which Convert.ToBoolean accepts. The element is
            // returned so the caller can append item children with column, row, id, sn and
            // mediaPath attributes.
            XmlNode root = xmlDoc.SelectSingleNode(mainNode);
            XmlElement xe1 = xmlDoc.CreateElement(node);
            xe1.SetAttribute("id", id.ToString());
            xe1.SetAttribute("main_id", main_id.ToString());
            xe1.SetAttribute("main_ip", main_ip.ToString());
            xe1.SetAttribute("name", name.ToString());
            xe1.SetAttribute("device_type", deviceType.ToString());
            xe1.SetAttribute("diameter", diameter.ToString());
            xe1.SetAttribute("width", width.ToString());
            xe1.SetAttribute("height", height.ToString());
            xe1.SetAttribute("first", first.ToString());
            xe1.SetAttribute("lang", lang.ToString());
            root.AppendChild(xe1);
            return xe1;
        }
        /// <summary>
        /// 创建XML节点
        /// </summary>
        /// <param name="mainNode">主节点</param>
        /// <param name="node">添加节点</param>
        /// <param name="content">内容</param>
        public void CreatXmlNode(string mainNode, string node,string content)
        {
            // Each of the CreatXmlNode overloads below uses only the first element matching the
            // XPath, and throws if nothing matches, since root is then null.
            XmlNode root = xmlDoc.SelectSingleNode(mainNode);
            XmlElement xe1 = xmlDoc.CreateElement(node);
            xe1.InnerText=content;
            root.AppendChild(xe1);
        }
        /// <summary>
        /// 创建XML节点
        /// </summary>
        /// <param name="MainNode">主节点</param>
        /// <param name="Node">添加节点</param>
        /// <param name="Attrib">属性</param>
        /// <param name="AttribValue">属性值</param>
        public void CreatXmlNode(string MainNode, string Node, string Attrib, string AttribValue)
        {
            XmlNode root = xmlDoc.SelectSingleNode(MainNode);
            XmlElement xe1 = xmlDoc.CreateElement(Node);
            xe1.SetAttribute(Attrib, AttribValue);
            root.AppendChild(xe1);
        }
        /// <summary>
        /// 创建XML节点
        /// </summary>
        /// <param name="MainNode">主节点</param>
        /// <param name="Node">添加节点</param>
        /// <param name="Attrib">属性</param>
        /// <param name="AttribValue">属性值</param>
        /// <param name="Content">内容</param>
        public void CreatXmlNode(string MainNode, string Node, string Attrib, string AttribValue,string Content)
        {
            XmlNode root = xmlDoc.SelectSingleNode(MainNode);
            XmlElement xe1 = xmlDoc.CreateElement(Node);
            xe1.SetAttribute(Attrib, AttribValue);
            xe1.InnerText =Content;
            root.AppendChild(xe1);
        }
        /// <summary>
        /// Appends one new element, always named "point", with the two given attributes to each
        /// child of the first node matching root. The names and values are the same for every
        /// child.
        /// </summary>
        public void CreatXmlNode(string root, string MainNode, string Node, string Attrib, string AttribValue, string Attrib2, string AttribValue2)
        {
            XmlNode xn = xmlDoc.SelectSingleNode(root);
            foreach (XmlNode Child in xn.ChildNodes)
            {
                XmlElement xe1 = xmlDoc.CreateElement("point");
                xe1.SetAttribute(Attrib, AttribValue);
                xe1.SetAttribute(Attrib2, AttribValue2);
                Child.AppendChild(xe1);
            }
        }

       
        /// <summary>
        /// Read XML information
        /// </summary>
        /// <param name="root">XML根节点</param>
        /// <param name="table">XML表节名称</param>
        public SplitModel GetXmlNodel(string root, string table)
        {
            // Loads the file named by BaseData.XmlPath into the shared document. If several
            // children are named table, each one overwrites the fields in turn, so the last match
            // wins. With no match, the result keeps the defaults of a new SplitModel.
            SplitModel xmlModel = new SplitModel();
            // A missing file gives an empty model instead of an exception.
            if (!File.Exists(BaseData.XmlPath)) return new SplitModel();
          
            xmlDoc.Load(BaseData.XmlPath);     //加载XML文件

            XmlNode xn = xmlDoc.SelectSingleNode(root);
            foreach (XmlNode Child in xn.ChildNodes)
            {
                if (Child.Name == table)
                {
                    xmlModel.width = System.Convert.ToInt32(Child.Attributes["width"].Value);
                    xmlModel.height = System.Convert.ToInt32(Child.Attributes["height"].Value); 
                    // Width and height are raised to at least 1 so the grid below always has a
                    // cell. For example, width "0" and height "3" give a grid of 3 rows and 1
                    // column.
                    if (xmlModel.width <= 0)
                        xmlModel.width = 1;
                    if (xmlModel.height <= 0)
                        xmlModel.height = 1;


                    // Only device_type and lang are optional. The other attributes read here must
                    // be present, or reading Value throws NullReferenceException.
                    if (Child.Attributes["device_type"] != null)
                    {
                        xmlModel.devicetype = Child.Attributes["device_type"].Value;
                    }
                    xmlModel.diameter = System.Convert.ToInt32(Child.Attributes["diameter"].Value);
                    xmlModel.id = System.Convert.ToInt32(Child.Attributes["id"].Value);
                    xmlModel.main_id = Child.Attributes["main_id"].Value;
                    xmlModel.main_ip = Child.Attributes["main_ip"].Value;
                    xmlModel.name = Child.Attributes["name"].Value;                  
                    xmlModel.first = System.Convert.ToBoolean(Child.Attributes["first"].Value);

                    // lang defaults to 0 when the attribute is missing.
                    xmlModel.lang =0 ;
                    if (Child.Attributes["lang"] != null && Child.Attributes["lang"].Value != null)
                    {
                        xmlModel.lang = System.Convert.ToInt32(Child.Attributes["lang"].Value);
                    }


                    // The grid is indexed [row, column], with height rows and width columns.
                    xmlModel.items = new SplitItemModel[xmlModel.height, xmlModel.width];
                    foreach (XmlNode childItem in Child.ChildNodes)
                    {
                        SplitItemModel itemModel = new SplitItemModel();
                        itemModel.column = System.Convert.ToInt32(childItem.Attributes["column"].Value);
                        itemModel.row = System.Convert.ToInt32(childItem.Attributes["row"].Value);
                        itemModel.id = System.Convert.ToInt32(childItem.Attributes["id"].Value);
                        itemModel.sn = childItem.Attributes["sn"].Value;
                        itemModel.mediaPath = childItem.Attributes["mediaPath"].Value;
                        // Row and column in the file are 1-based, so row 2, column 3 is stored at
                        // [1, 2]. Values outside the grid throw IndexOutOfRangeException. A
                        // duplicate position overwrites the earlier item, and cells with no item
                        // stay null.
                        xmlModel.items[itemModel.row - 1, itemModel.column - 1] = itemModel;

                    }
                  
                }
            }
            return xmlModel;
        }
        /// <summary>
        /// Parses the same way as GetXmlNodel but from BaseData.XmlPath2. It builds one SplitModel
        /// for every direct child of the root, whatever the child's name, and returns them in
        /// document order. A missing file gives an empty list.
        /// </summary>
        public List<SplitModel> GetXmlNodelList(string root)
        {
            List<SplitModel> list = new List<SplitModel>();
            if (!File.Exists(BaseData.XmlPath2)) return new List<SplitModel>();

            xmlDoc.Load(BaseData.XmlPath2);     //加载XML文件

            XmlNode xn = xmlDoc.SelectSingleNode(root);
            foreach (XmlNode Child in xn.ChildNodes)
            {
                SplitModel xmlModel = new SplitModel();
                xmlModel.width = System.Convert.ToInt32(Child.Attributes["width"].Value);
                xmlModel.height = System.Convert.ToInt32(Child.Attributes["height"].Value);
                if (xmlModel.width <= 0)
                    xmlModel.width = 1;
                if (xmlModel.height <= 0)
                    xmlModel.height = 1;
                if (Child.Attributes["device_type"] != null)
                {
                    xmlModel.devicetype = Child.Attributes["device_type"].Value;
                }
                xmlModel.diameter = System.Convert.ToInt32(Child.Attributes["diameter"].Value);
                xmlModel.id = System.Convert.ToInt32(Child.Attributes["id"].Value);
                xmlModel.main_id = Child.Attributes["main_id"].Value;
                xmlModel.main_ip = Child.Attributes["main_ip"].Value;
                xmlModel.name = Child.Attributes["name"].Value;
                xmlModel.first = System.Convert.ToBoolean(Child.Attributes["first"].Value);
                xmlModel.lang = 0;
                if (Child.Attributes["lang"] != null && Child.Attributes["lang"].Value != null)
                {
                    xmlModel.lang = System.Convert.ToInt32(Child.Attributes["lang"].Value);
                }
                xmlModel.items = new SplitItemModel[xmlModel.height, xmlModel.width];
                foreach (XmlNode childItem in Child.ChildNodes)
                {
                    SplitItemModel itemModel = new SplitItemModel();
                    itemModel.column = System.Convert.ToInt32(childItem.Attributes["column"].Value);
                    itemModel.row = System.Convert.ToInt32(childItem.Attributes["row"].Value);
                    itemModel.id = System.Convert.ToInt32(childItem.Attributes["id"].Value);
                    itemModel.sn = childItem.Attributes["sn"].Value;
                    itemModel.mediaPath = childItem.Attributes["mediaPath"].Value;
                    xmlModel.items[itemModel.row - 1, itemModel.column - 1] = itemModel;

                }
                // Each model is added after its grid is filled, so the list position matches the
                // child's position in the file.
                list.Add(xmlModel);
            }
            return list;
        }
        /// <summary>
        /// 创建XML节点
        /// </summary>
        /// <param name="MainNode">要添加节点的父节点</param>
        /// <param name="Node">父节点名称</param>
        /// <param name="R">添加的子节点</param>
        /// <param name="Attrib">子节点属性</param>
        /// <param name="AttribValue">属性值</param>
        /// <param name="Attrib2">子节点属性2</param>
        /// <param name="AttribValue2">属性值2</param>
        /// <param name="Attrib3">子节点属性3</param>
        /// <param name="AttribValue3">属性值3</param>
        /// <param name="Attrib4">子节点属性4</param>
        /// <param name="AttribValue4">属性值4</param>
        /// <param name="Attrib5">子节点属性5</param>
        /// <param name="AttribValue5">属性值5</param>
        /// <param name="Content">内容</param>
        public void CreatXmlNode(string MainNode, string Node, string R, string Attrib, string AttribValue, string Attrib2, string AttribValue2, string Attrib3, string AttribValue3, string Attrib4, string AttribValue4, string Attrib5, string AttribValue5, string Content)
        {
            // Node is evaluated relative to the first MainNode match. The new element R gets five
            // attribute pairs and text content; if an attribute name repeats, SetAttribute
            // overwrites the earlier value.
            XmlNode root = xmlDoc.SelectSingleNode(MainNode);
            XmlNode xn = root.SelectSingleNode(Node);
            XmlElement xe1 = xmlDoc.CreateElement(R);
            xe1.SetAttribute(Attrib, AttribValue);
            xe1.SetAttribute(Attrib2, AttribValue2);
            xe1.SetAttribute(Attrib3, AttribValue3);
            xe1.SetAttribute(Attrib4, AttribValue4);
            xe1.SetAttribute(Attrib5, AttribValue5);
            xe1.InnerText = Content;
            xn.AppendChild(xe1);
        }
        /// <summary>
        /// 保存XML节点
        /// </summary>
        /// <param name="path">XML保存路径</param>
        public void XmlSave(string path)
        {
            // Writes the whole in-memory document and replaces any file already at that path.
            xmlDoc.Save(path);
        }
        #region 静态方法
        /// <summary>
        /// 通过特性返回节点的文本内容的数组
        /// </summary>
        /// <param name="XmlPath">XML文件包括文件路径</param>
        /// <param name="FatherElenetName">父节点名称</param>
        /// <param name="AttributeName">特性值</param>
        /// <param name="AttributeIndex">特性值的顺序</param>
        /// <param name="ArrayLength">返回数组的长度</param>
        public static ArrayList GetSubElementByAttribute(string XmlPath, string FatherElenetName, string AttributeName, int AttributeIndex, int ArrayLength)
        {
            // Checks each direct child of the document element named FatherElenetName. If the
            // attribute at position AttributeIndex, in the element's attribute order, has the
            // value AttributeName, it collects up to ArrayLength child texts from that element.
            // Texts from several matching elements are appended in order.
            ArrayList SubElementList = new ArrayList();
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(XmlPath);
            XmlNodeList xmlNodeList = xmldoc.DocumentElement.ChildNodes;
            foreach (XmlElement xmlNode in xmlNodeList)
            {
                if (xmlNode.Name == FatherElenetName)
                {
                    // This returns null for the whole call as soon as any element with the right
                    // name has too few attributes, even if earlier elements already matched.
                    if (xmlNode.Attributes.Count <= AttributeIndex) return null;
                    if (xmlNode.Attributes[AttributeIndex].Value == AttributeName)
                    {
                        XmlNodeList SubElement = xmlNode.ChildNodes;

                        if (SubElement.Count > 0)
                        {
                            // The single & evaluates both comparisons, which gives the same result
                            // as && here. At most ArrayLength items are taken from each matching
                            // element.
                            for (int i = 0; i < ArrayLength & i < SubElement.Count; i++)
                            {
                                SubElementList.Add(SubElement[i].InnerText);
                            }
                        }

                    }

                }
            }
            return SubElementList;

        }
        /// <summary>
        /// 获取子节点信息
        /// </summary>
        /// <param name="XmlPath">XML 文件</param>
        /// <param name="FatherElement">子节点</param>
        /// <param name="AttributeName">特性名</param>
        /// <param name="AttributeValue">特性值</param>
        /// <param name="ArrayLength">数组长度</param>
        public static ArrayList GetSubElementByAttribute(string XmlPath, string FatherElement, string AttributeName, string AttributeValue, int ArrayLength)
        {
            ArrayList SubElementList = new ArrayList();
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(XmlPath);

            // Builds an XPath such as "//screen[@id='2']" from FatherElement "screen",
            // AttributeName "@id" and AttributeValue "2". Without the @ prefix, AttributeName
            // compares the text of a child element instead.
            XmlNodeList xmlNodeList = xmldoc.DocumentElement.SelectNodes("//" + FatherElement + "[" + AttributeName + "='" + AttributeValue + "']");
            // Only the first matching element is read. With no match, Item(0) is null and the next
            // access throws.
            XmlNodeList SubElement = xmlNodeList.Item(0).ChildNodes;
            for (int i = 0; i < ArrayLength & i < SubElement.Count; i++)
            {
                SubElementList.Add(SubElement.Item(i).InnerText);
            }
            return SubElementList;

            #endregion
        }

        #region IDisposable 成员及析构函数
        /// <summary>
        /// The finalizer goes through the public Dispose. The _alreadyDispose flag stops the body
        /// from running a second time.
        /// </summary>
        ~XmlHelper()
        {
            this.Dispose();
        }

        /// <summary>
        /// No resources are released here. The only effect is setting the flag, for the explicit
        /// and finalizer paths alike.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (_alreadyDispose) return;
            if (isDisposing)
            {
                // 此处编写该对象的销毁代码
            }
            _alreadyDispose = true;
        }

        public void Dispose()
        {
            Dispose(true);
            // Stops the finalizer from running once Dispose has been called explicitly.
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
