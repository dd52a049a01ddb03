/*
 * Builds the HTML for the side navigation menu of the role stored in Session["RoleName"].
 * BandPostName reads that role's rows from VAccount sorted by RoleGroupName and writes one heading
 * per group. Under each heading it lists the group's permission links, which open in the
 * rightFrame frame.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using school.BLL;
using System.Text ;
using LTP.Accounts.Construction;

namespace school.Web.Admin
{
    public partial class left : System.Web.UI.Page
    {
        AspNetPageBll AspNetPagebll = new AspNetPageBll();
        public string strGroupName;
        /// <summary>
        /// Name of the group most recently written as a heading; each row is compared against it,
        /// so a group appears only once.
        /// </summary>
        public string strRoleGroupNames;
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        public string BandPostName()
        {

            // Convert.ToString turns a missing session value into an empty string. Sorting by
            // group name puts a group's rows next to each other, which the change check below
            // relies on.
            DataTable dt2 = AspNetPagebll.GetList("RolesDescription='" + Convert.ToString(Session["RoleName"]).Replace("'", "''") + "' order by RoleGroupName", "VAccount");
            System.Text.StringBuilder sbul =new StringBuilder() ;
            sbul.Append("<div  style='height:100%;'><ul id='navigation'>");

            foreach (DataRow dr1 in dt2.Select())
            {
                string roleGroupNames = dr1["RoleGroupName"].ToString();
               if (strRoleGroupNames != roleGroupNames)
                {
                    strRoleGroupNames = dr1["RoleGroupName"].ToString();
                    string roleGroupID = dr1["RoleGroupID"].ToString();
                    string roleDescription = dr1["RolesDescription"].ToString();
                    // The group's links are read again by its id and role, so the outer rows only
                    // decide where headings go.
                    DataTable dt = AspNetPagebll.GetList(" RoleGroupID='" + roleGroupID.Replace("'", "''") + "' and RolesDescription='" + roleDescription.Replace("'", "''") + "'", "VAccount");
                    //添加顶部

                    sbul.Append("<li> <a class='head'>");
                    sbul.Append(roleGroupNames);
                    sbul.Append("</a><ul>");

                    foreach (DataRow dr in dt.Select())
                    {
                        string URL = dr["CatagoryURL"].ToString();
                        string Name = dr["PermissionCategoriesDescription"].ToString();

                        sbul.Append("<li ><img src='images/main_40.gif' width='28' height='28'><a href='");
                        sbul.Append(URL);
                        sbul.Append("' target='rightFrame'>");
                        sbul.Append(Name);
                        sbul.Append("</a></li>");
                    }
                    sbul.Append("</ul></li>");


                }

            }
            sbul.Append("</li></ul></div>");
            // Reset so a later call starts without a remembered group; strGroupName is not reset,
            // so each call appends to what earlier calls produced.
            strRoleGroupNames = "";
            strGroupName = strGroupName + sbul.ToString();
            return strGroupName;
        }
    }
}
