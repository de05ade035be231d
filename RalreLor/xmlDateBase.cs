/*
 * Loads split.xml when it exists; otherwise it starts a new document with an XML declaration and a
 * root element. It then appends two location elements with fixed attributes and text under the
 * root and saves the whole document as student.xml, leaving split.xml itself unwritten. Each call
 * appends the same two elements again to whatever split.xml holds.
 */
using System.Xml;
using System.IO;
using System.Xml.XPath;
using System.Windows;

namespace RalreLor
{
    public class xmlDateBase
    {
        public void Create()
        {
            XmlDocument xmlDoc = new XmlDocument(); //建立XML文档对象
            if (File.Exists("split.xml"))
            {
                xmlDoc.Load("split.xml");
            }
            else
            {
                XmlDeclaration dec = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", "yes");
                xmlDoc.AppendChild(dec);

                //创建一个根节点（一级）
                XmlElement root = xmlDoc.CreateElement("root");
                //将根节点添加到文档对象中
                xmlDoc.AppendChild(root);
            }
            //创建节点
            XmlElement node1 = xmlDoc.CreateElement("location");
            node1.SetAttribute("row","1"); //添加并设置属性值
            node1.SetAttribute("column", "1"); //添加并设置属性值
            node1.SetAttribute("id", "0"); //添加并设置属性值
            node1.SetAttribute("main", "0"); //添加并设置属性值
            node1.InnerText = "张三"; //设置元素文本
            // DocumentElement is the root loaded from split.xml or the one created above; a loaded
            // file lacking a root element would leave it null here.
            xmlDoc.DocumentElement.AppendChild(node1);
            XmlElement node2 = xmlDoc.CreateElement("location");
            node2.SetAttribute("id", "121"); //添加并设置属性值
            node2.SetAttribute("age", "21"); //添加并设置属性值
            node2.InnerText = "张三1"; //设置元素文本
            xmlDoc.DocumentElement.AppendChild(node2);
            xmlDoc.Save("student.xml");
        }
    }
}
