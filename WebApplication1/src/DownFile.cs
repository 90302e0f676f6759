using System;
using System.Web;
using System.IO;
using System.Net;

namespace WebApplication1
{
    public class DownFile
    {
        /// <summary>
        /// DownLoad ServerFile
        /// </summary>
        /// <param name="url"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool DownFileFromServ(string url, string fileName)
        {
            bool retVal = false;
            try
            {
                string[] str = url.Split(char.Parse("."));
                string str1 = str[0];
                //获取后缀名。
                string str2 = System.IO.Path.GetExtension(url);
                if (str2 == ".txt") url = System.IO.Path.ChangeExtension(url, ".aspx");
                HttpWebRequest Myrq = (HttpWebRequest)System.Net.WebRequest.Create(url);
                Myrq.KeepAlive = true;                                          //保持连接。
                HttpWebResponse myrp = (HttpWebResponse)Myrq.GetResponse();
                retVal = CopyFileAndDirectory(myrp, fileName);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
            return retVal;
        }

        /// <summary>
        /// CopyFileAndDirectory
        /// </summary>
        /// <param name="myResp"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool CopyFileAndDirectory(WebResponse myResp, string fileName)
        {
            bool result = true;
            byte[] buffs = new Byte[1024];
            Stream outStream = null;
            try
            {
                int size;
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }

                // Files using the server path need to create a directory path;
                string directorName = Path.GetDirectoryName(fileName);
                if (!Directory.Exists(directorName))
                {
                    Directory.CreateDirectory(directorName);
                }

                outStream = File.Open(fileName, FileMode.Create);
                Stream inStream = myResp.GetResponseStream();
                do
                {
                    size = inStream.Read(buffs, 0, buffs.Length);
                    if (size > 0)
                    {
                        outStream.Write(buffs, 0, size);
                    }
                } while (size > 0);
                outStream.Close();
                inStream.Close();
            }
            catch
            {
                if (outStream != null) outStream.Close();
                result = false;
            }
            return result;
        }
    }
}
