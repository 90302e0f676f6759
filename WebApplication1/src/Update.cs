/*
 * Builds the list of files to download from a server manifest. GetFileList loads the XML at url,
 * reads sourcepath from the first filelist element, and forms a local relative name for each child
 * of each file element. IsInsideBaseDirectory drops any name that resolves outside the application
 * folder. Each kept entry is encoded as "remote$local", and the entries are comma-joined and then
 * split into the returned array.
 */
using System;
using System.IO;
using System.Web;
using System.Xml;

namespace WebApplication1
{
    public class Update
    {
        /// <summary>
        /// Set true only once GetFileList returns a list; nothing resets it.
        /// </summary>
        public bool flag = false;

        /// <summary>
        /// Get Server FileList 
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public string[] GetFileList(string url)
        {
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            xml.Load(url);
            //Get the root node .
            XmlElement root = xml.DocumentElement;
            //获取第一个原始节点(只考虑有一个源节点的情况)；
            XmlNode node = root.SelectSingleNode("filelist");
            // A missing filelist element or sourcepath attribute throws NullReferenceException.
            string sourcepath = node.Attributes["sourcepath"].Value;
            string sourcename = null;
            string filesName = "";
            //选择该节点下的File节点集；
            XmlNodeList nodeList = node.SelectNodes("file");
            if (nodeList != null)
            {
                foreach (XmlNode itemNode in nodeList)
                {
                    foreach (XmlNode childnode in itemNode)
                    {
                        string localName;
                        if (itemNode.Attributes["filesname"].Value != "")
                        {
                            // For example, filesname "bin" and name "a.dll" give "bin/a.dll".
                            localName = itemNode.Attributes["filesname"].Value + "/" + childnode.Attributes["name"].Value;
                        }
                        else localName = childnode.Attributes["name"].Value;
                        if (!IsInsideBaseDirectory(localName))
                        {
                            // Names that escape the base folder, such as "../web.config", are
                            // skipped without notice.
                            continue;
                        }
                        sourcename = sourcepath + localName + "$" + localName;
                        sourcename += ",";
                        filesName += sourcename;
                    }
                }
                // Every entry ends with a comma, so the array always ends with an empty string;
                // with no entries it is just [""].
                string[] str = filesName.Split(',');
                flag = true;
                return str;
            }
            else return null;
        }

        /// <summary>
        /// Trims leading slashes, resolves against the base folder and requires the result to stay
        /// under it. The trailing separator stops a sibling like "C:\app2" from matching "C:\app".
        /// A path that cannot be resolved counts as outside.
        /// </summary>
        private static bool IsInsideBaseDirectory(string relativePath)
        {
            try
            {
                string basePath = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory);
                if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    basePath += Path.DirectorySeparatorChar;
                }
                string fullPath = Path.GetFullPath(basePath + relativePath.TrimStart('/', '\\'));
                return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
