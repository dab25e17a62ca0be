/*
 * Checks on each Load that the requested host is licensed, and sends the browser elsewhere if it
 * is not. OnInit subscribes BasePage_Load, which calls checkkey. checkkey merges a built-in list
 * of host fragments with the decrypted contents of the key file from getkeyfile.
 */
using System;

namespace PelroDor.UI
{
	/// <summary>
	/// 页面基类，负责校验网站钥匙文件。
	/// </summary>
	public class BasePage : System.Web.UI.UserControl
	{
        private const string NO_KEY_ALERT_TXT = "<b>系统未找到该网站的钥匙文件，您需要联系服务商索取该域名的钥匙文件！</b><p>联系方式：Email:<a herf=mailto:support@vendor.example>support@vendor.example</a><p><font size=2>示例连锁策划行业专业网站系统 (版本1.1)<p>Power by PelroDorSystem1.1（2006-2008）</font>";
        private const string SYS_CLOSE_ALERT_TXT = "网站关闭中，请联系网站管理员。";

        /// <summary>
        /// 读取并解密钥匙文件
        /// </summary>
        /// <returns></returns>
        public string getkeyfile()
        {
            // Any failure in reading or decrypting gives an empty string, so only the built-in
            // fragments are then allowed.
            Business.FileControl fc = new Business.FileControl();
            try
            {
                string content = fc.FileRead("/system.key", "gb2312");
                return new ToolHelper.MyEncrypt().Decrypt(content, "YOUR_KEY_FILE_PASSWORD");
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 校验当前访问的域名是否被授权
        /// </summary>
        public void checkkey()
        {
            string hosts = "localhost , 127.0 , 192.168 , .vendor-a.example,.vendor-b.example,.hosting.example";
            // The decrypted key content is appended after a comma, so it is read as more
            // comma-separated host fragments.
            hosts = hosts + "," + getkeyfile();
            string[] allowed = hosts.Split(new char[] { ',' });
            if (allowed.Length == 0)
                close();
            else
            {
                string url = System.Web.HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority);
                int found = 0;
                for (int i = 0; i < allowed.Length; i++)
                {
                    // Matching is substring containment on trimmed fragments. Blank fragments,
                    // such as the one left by an empty key file, are skipped so they cannot match
                    // every URL.
                    if (allowed[i].ToString().Trim() != "" && url.IndexOf(allowed[i].ToString().Trim()) >= 0)
                        found = 1;
                }
                if (found == 0)
                    close();
            }
        }

        private void BasePage_Load(object sender, System.EventArgs e)
        {
            checkkey();
        }

        override protected void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // This is registered after base.OnInit. Derived pages call InitializeComponent before
            // base.OnInit, so their own Load handler is subscribed first and runs before the key
            // check.
            this.Load += new System.EventHandler(this.BasePage_Load);
        }

        public string GetWWW(string Url)
        {
            string host = Url.Substring(7, Url.Length - 7);
            return host.Substring(0, host.IndexOf("/"));
        }

        private void close()
        {
            // Response.Redirect with one argument also ends the current response, so nothing after
            // the failed check renders.
            System.Web.HttpContext.Current.Response.Redirect("/info.html");
        }

        private void SysClose()
        {
            System.Web.HttpContext.Current.Response.Write(SYS_CLOSE_ALERT_TXT);
            System.Web.HttpContext.Current.Response.End();
        }
	}
}
