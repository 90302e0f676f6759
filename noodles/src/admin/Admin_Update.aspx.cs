/*
 * Runs a self-update for signed-in admins. Page_Load compares the server version with the local
 * one and shows the update button only when the server's version is newer. The click handler
 * fetches a file list, downloads each listed file into the application directory, and records the
 * new version only if no download failed. The downFailed field carries failures from the per-file
 * helper back to the click handler within one request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using dal.noodles;
using WebApplication1;
namespace noodles.admin
{
	public class Admin_Update : Page
	{
        protected HtmlForm form1;
        protected Label lblDisplay;
        protected Button btnUpdate;
        protected Label NewVersion;
        protected Label CurrentVersion;
        private bool downFailed = false; //有文件未能下载
		protected void Page_Load(Object sender, EventArgs e)
		{
            if (AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
            }
			lblDisplay.Text="";
			btnUpdate.Visible=false;
            Config myConfig = new Config();
			NewVersion.Text= myConfig.GetServerVersion().ToString();
			CurrentVersion.Text= myConfig.GetClientVersion();
			Version currentVersion = myConfig.ConvertVersion(CurrentVersion.Text);
			Version newVersion = myConfig.ConvertVersion(NewVersion.Text); 
			// The comparison uses System.Version ordering, so 1.10 counts as newer than 1.9,
			// unlike a plain string comparison.
			if(newVersion > currentVersion)
			{
				btnUpdate.Visible=true;
			}
			else
			{
				lblDisplay.Text="已是最新版本，不需要更新！";
				lblDisplay.Visible=true;
			}
		}

		protected void btnUpdate_Click(object sender, EventArgs e)
		{
            string url = null;
			string[] files=null;
			Config myConfig = new Config();
			url=myConfig.url;
            Update update = new Update();
			files=update.GetFileList(url);
			UpdateFile(files);
			if (downFailed)
			{
				lblDisplay.Text = "更新失败，请重试。";
				lblDisplay.Visible = true;
				return;
			}
			CurrentVersion.Text = myConfig.UpdateVersion(NewVersion.Text);
			//修改版本信息
			lblDisplay.Text="更新完成。";
			lblDisplay.Visible=true;

			btnUpdate.Visible=false;
		}
		private void UpdateFile(string[] files)
		{
			if(files==null || files.Length<=0)
			{
				Response.Write("升级完成");
			}
			else
			{
				int num=0;
				for(int i=0;i<files.Length;i++)
				{
					string file = files[i];
                    // Each entry must split on $ into exactly two parts: the download URL and the
                    // relative local file name. Other entries are skipped and not counted.
                    if (file != null && file.Split('$').Length == 2)
                    {
                        string[] strfile = file.Split('$');
                        UpdateFile(strfile[0], strfile[1]);
                        num = num + 1;
                    }
				}
				// num counts the entries handed to the downloader, so the completion message is
				// written only when none qualified.
				if(num==0)
				{
					Response.Write("升级完成");
				}
			}

		}
		private void UpdateFile(string url,string filename)
		{
			string localfile = AppDomain.CurrentDomain.BaseDirectory + filename;
			try
			{
                string baseDir = System.IO.Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory);
                // The trailing separator stops a sibling folder whose name merely starts with the
                // base folder's name from passing the prefix test.
                if (!baseDir.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                {
                    baseDir += System.IO.Path.DirectorySeparatorChar;
                }
                localfile = System.IO.Path.GetFullPath(localfile);
                // A name such as ..\x resolves outside the base directory and is skipped without
                // marking the update as failed.
                if (!localfile.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }
                DownFile downFile = new DownFile();
                bool bDown = downFile.DownFileFromServ(url, localfile);
                if (!bDown) downFailed = true;
			}
			catch
			{
				downFailed = true;
			}
		}
	}
}
