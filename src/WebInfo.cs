/*
 * Static helpers that page markup calls to get site settings, titles and catalog navigation as
 * strings or ready-made HTML. Each helper creates its own business object and reads any identifier
 * it needs from the current request via HttpContext.Current, falling back to "0" when none is
 * given. Where an argument and a request parameter both supply an identifier, the request
 * parameter wins. The login helpers read or end the current session.
 */
using System;
using System.Web;
using System.Data;
using System.Text; 
namespace PelroDor.UI
{
	public class WebInfo:BasePage
	{
		public WebInfo()
		{
		}
		/// <summary>
		/// 网站名称
		/// </summary>
		public static string WebName()
		{
			Business.SysSetup obj=new Business.SysSetup();
			// Joins two settings with a hyphen, e.g. webname "Shop" and webtitle "Home" give
			// "Shop-Home".
			return obj.GetSysSetup("webname").ToString()+"-"+obj.GetSysSetup("webtitle").ToString();
		}
		public static string WebKeywordsTitle()
		{
			Business.SysSetup obj=new Business.SysSetup();
			return obj.GetSysSetup("keywords").ToString();//网站关键字
		}
		public static string WebKeywords()
		{
			Business.SysSetup obj=new Business.SysSetup();
			// The keywords setting goes verbatim into the content attribute; WebKeywordsTitle
			// returns the same setting without the tag.
			return "<meta name=\"keywords\" content=\""+obj.GetSysSetup("keywords").ToString()+"\" />";//网站关键字
		}
		public static string WebDescription()
		{
			Business.SysSetup obj=new Business.SysSetup();
			return "<meta name=\"description\" content=\""+obj.GetSysSetup("description").ToString()+"\"  />";
		}
		public static string NewsTitle()
		{
			Business.News obj=new Business.News();
			string strWhere="0";
			// Request["ID"] searches query string, form, cookies and server variables in that
			// order; a missing ID leaves 0, and a non-numeric value makes Convert.ToInt32 throw.
			if (HttpContext.Current.Request["ID"]!=null)strWhere=HttpContext.Current.Request["ID"].ToString();
			DataTable dt=obj.GetNewsInfo(Convert.ToInt32(strWhere));
			if (dt.Rows.Count>0)
				return dt.Rows[0]["NewsTitle"].ToString();
			else
				return"";
		}
		/// <summary>
		/// 资讯所属目录路径
		/// </summary>
		public static string NewsCatalogPath(string CatalogID)
		{
			Business.NewsCatalog obj=new Business.NewsCatalog();
			string strWhere="0";
			// A non-empty argument replaces the default "0", and NCatalogID in the request then
			// overrides it, e.g. argument "3" with NCatalogID=5 looks up catalog 5.
			if (CatalogID.ToString()!="")strWhere=CatalogID;
			if (HttpContext.Current.Request["NCatalogID"]!=null)strWhere=HttpContext.Current.Request["NCatalogID"].ToString();
			DataTable dt=obj.GetCatalogDT(Convert.ToInt32(strWhere));
			if (dt.Rows.Count>0)
				return dt.Rows[0]["CatalogName"].ToString();
			else
				return"";
		}
		/// <summary>
		/// 产品所属目录路径
		/// </summary>
		public static string ProductCatalogPath(string CatalogID)
		{
			Business.ProductCatalog obj=new Business.ProductCatalog();
			string strWhere="0";
			if (CatalogID.ToString()!="")strWhere=CatalogID;
			if (HttpContext.Current.Request["PCatalogID"]!=null)strWhere=HttpContext.Current.Request["PCatalogID"].ToString();
            // PCatalogID2 is checked last, so it overrides both PCatalogID and the argument:
            // argument "3", PCatalogID=5, PCatalogID2=9 gives the name of catalog 9.
            if (HttpContext.Current.Request["PCatalogID2"] != null) strWhere = HttpContext.Current.Request["PCatalogID2"].ToString();
			return obj.GetCatalogName(Convert.ToInt32(strWhere));
		}
        /// <summary>
        /// 产品所属目录列表
        /// </summary>
        public static string ProductCatalogList(string CatalogID)
        {
            Business.ProductCatalog obj = new Business.ProductCatalog();
            string strWhere = "0";
            if (CatalogID.ToString() != "") strWhere = CatalogID;
            // Unlike the other catalog helpers this ignores the request and converts with ToInt16,
            // so the identifier must fit in -32768..32767.
            DataTable dt = obj.GetCatalogTable(Convert.ToInt16(strWhere), 1);
            StringBuilder strResult = new StringBuilder();
            strResult.Append("<UL>" + "<LI>");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each link carries the row's parent as pcatalogid and the row itself as
                // pcatalogid2, the pair ProductCatalogPath reads back to name the selected
                // sub-catalog.
                strResult.Append("<LI class=hj>" + "<A href=\"/products.aspx?pcatalogid=" + dt.Rows[i]["CatalogParentId"].ToString() + "&pcatalogid2=" + dt.Rows[i]["CatalogId"].ToString() + "\">" + dt.Rows[i]["CatalogName"].ToString() + "</A>");
            }
            strResult.Append("</UL>" + "</LI>");
            return strResult.ToString();
        }
        /// <summary>
        /// 产品所属目录树列表
        /// </summary>
        public static string ProductCatalogTreeList()
        {
            Business.ProductCatalog obj = new Business.ProductCatalog();
            string strWhere = "0";
            if (HttpContext.Current.Request["pcatalogid"] != null  && HttpContext.Current.Request["pcatalogid"].ToString() != "") strWhere = HttpContext.Current.Request["pcatalogid"].ToString();
            // Top-level catalogs come from parent 0; only the one whose catalogid string equals
            // the requested pcatalogid is expanded with its children, e.g. pcatalogid=4 over rows
            // 2, 4, 7 expands just row 4, while "04" would match none.
            DataTable dt = obj.GetCatalogTable(0, 1);
            StringBuilder strResult = new StringBuilder();
            strResult.Append("<table width=\"95%\" border=\"0\" align=\"center\" cellpadding=\"2\" cellspacing=\"0\">");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                strResult.Append("<tr><td height=\"27\" class=\"font14cu STYLE8\" style=\"padding-left:20px\"><a href=\"/products.aspx?pcatalogid=" + dt.Rows[i]["catalogid"].ToString() + "\">" + dt.Rows[i]["catalogname"].ToString() + "</a></td></tr>");
                if (strWhere == dt.Rows[i]["catalogid"].ToString())
                {
                    DataTable dtchild = obj.GetCatalogTable(Convert.ToInt16(strWhere), 1);
                    strResult.Append("<tr><td class=\"daohang\" style=\"padding-left:20px;padding-top:10px;padding-bottom:10px;padding-left:20px;\">");
                    for(int j = 0;j<dtchild.Rows.Count ; j++)
                    {
                        strResult.Append("·<a href=\"/products.aspx?pcatalogid=" + strWhere + "&pcatalogid2=" + dtchild.Rows[j]["catalogid"].ToString() + "\">" + dtchild.Rows[j]["catalogname"].ToString() + "</a> <br />");
                    }
                    strResult.Append("</td></tr>");
                }
            }
            strResult.Append("</table>");
            return strResult.ToString();
        }
		
		/// <summary>
		/// 单页栏目名称
		/// </summary>
		public static string SingleName(string SID)
		{
			Business.SinglePage obj=new Business.SinglePage();
			string strWhere="0";
			if (SID.ToString()!="")strWhere=SID;
			// The SID value is passed on as a string without numeric conversion, and a request SID
			// overrides the argument.
			if (HttpContext.Current.Request["SID"]!=null)strWhere=HttpContext.Current.Request["SID"].ToString();
			return obj.GetSingleName(strWhere);
		}
		
		/// <summary>
		/// 登陆验证
		/// </summary>
		/// <param name="LoginUrl"></param>
		/// <returns></returns>
		public static string CheckLogin(string LoginUrl)
		{
			// Returns a script that navigates to LoginUrl when the session holds no non-empty
			// UserID, or an empty string otherwise, so the caller can write the result into the
			// page unconditionally.
			if (HttpContext.Current.Session["UserID"]==null || HttpContext.Current.Session["UserID"].ToString()=="")
				return("<script>window.location='"+LoginUrl.ToString()+"'</script>"); 
			else
				return"";
		}
		
		/// <summary>
		/// 退出
		/// </summary>
		/// <param name="LogoutUrl"></param>
		/// <returns></returns>
		public static void Logout(string LogoutUrl)
		{
			// The session is abandoned before Response.Redirect, which ends the current response,
			// so code after this call does not run in the request.
			HttpContext.Current.Session.Abandon();
			HttpContext.Current.Response.Redirect(LogoutUrl);
		}


		
	}
}
