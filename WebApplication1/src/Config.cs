/*
 * Reads update settings from XML files under the application base directory. The constructor loads
 * the server manifest address from update/autoUpdate.xml, GetServerVersion loads that manifest and
 * parses its version, and GetClientVersion and UpdateVersion read and overwrite the local version
 * in update/userVersion.xml. The constructor must succeed before GetServerVersion runs, since url
 * comes from it.
 */
using System;
using System.Web;
using System.Xml;

namespace WebApplication1
{
    public class Config
    {
        /// <summary>
        /// Filled by the constructor from the /update/url node; GetServerVersion loads the manifest
        /// from this address.
        /// </summary>
        public string url = null;
        public string cmd = null;


        public Config()
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + "/update/autoUpdate.xml";
            try
            {
                if (path != null)
                {
                    XmlDocument xml = new XmlDocument();
                    xml.Load(path);
                    url = xml.SelectSingleNode("/update/url").InnerText;
                }
            }
            catch (Exception e)
            {
                // Any load or lookup failure ends up here, including a missing /update/url node;
                // only the original message is appended, not the original exception.
                throw new Exception("找不到autoUpdate.xml文件" + e.Message);
            }
        }

        /// <summary>
        /// Get Server xml Version 
        /// </summary>
        /// <returns></returns>
        public Version GetServerVersion()
        {
            XmlDocument xml = new XmlDocument();
            // With no resolver, external DTDs or entities named in the manifest are not fetched.
            xml.XmlResolver = null;
            xml.Load(url);
            // A missing /update/version node throws NullReferenceException, and text that is not a
            // version such as "1.2.3" throws FormatException.
            return new Version(xml.SelectSingleNode("/update/version").InnerText);
        }

        /// <summary>
        /// Get Client UserVersion xml Version 
        /// </summary>
        /// <returns></returns>
        public string GetClientVersion()
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + "/update/userVersion.xml";
            XmlDocument xml = new XmlDocument();
            xml.Load(path);
            //Get the root node . 
            XmlElement root = xml.DocumentElement;
            XmlNode node = root.SelectSingleNode("version");
            // Expects a version element directly under the root with a value attribute; if either
            // is missing, this throws NullReferenceException.
            string userVersion = node.Attributes["value"].Value;
            return userVersion;
        }

        /// <summary>
        /// Convert string version to a Version, which compares part by part
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public Version ConvertVersion(string value)
        {
            return new Version(value);
        }

        public string UpdateVersion(string serVersion)
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + "/update/userVersion.xml";
            XmlDocument xml = new XmlDocument();
            xml.Load(path);
            //Get the root node . 
            XmlElement root = xml.DocumentElement;
            XmlNode node = root.SelectSingleNode("version");
            node.Attributes["value"].Value = serVersion;
            // Rewrites the whole file in place, and the argument is returned unchanged.
            xml.Save(path);
            return serVersion;
        }
    }
}
