/*
 * Downloads one file over HTTP into a local path. DownFileFromServ sends the request and hands the
 * response to CopyFileAndDirectory, which deletes any existing file, creates missing folders and
 * copies the body in 1 KB chunks. Both methods report failure as false instead of throwing, and
 * DownFileFromServ also prints the exception to the console.
 */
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
                //获取后缀名。
                string extension = Path.GetExtension(url);
                if (extension == ".txt") url = Path.ChangeExtension(url, ".aspx");
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.KeepAlive = true;                                       //保持连接。
                // A non-success HTTP status throws WebException, so control goes to the catch and
                // false is returned.
                WebResponse response = request.GetResponse();
                retVal = CopyFileAndDirectory(response, fileName);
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
                string directoryName = Path.GetDirectoryName(fileName);
                if (!Directory.Exists(directoryName))
                {
                    Directory.CreateDirectory(directoryName);
                }

                outStream = File.Open(fileName, FileMode.Create);
                Stream inStream = myResp.GetResponseStream();
                do
                {
                    // Read may return fewer bytes than the buffer holds, so only size bytes are
                    // written; 0 marks the end of the stream and ends the loop.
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
                // This releases the file handle before reporting false.
                if (outStream != null) outStream.Close();
                result = false;
            }
            return result;
        }
    }
}
