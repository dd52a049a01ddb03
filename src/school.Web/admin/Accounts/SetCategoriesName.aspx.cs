/*
 * Loads, updates or deletes one permission-category record, chosen by the CategoryID request
 * parameter. On first load Band reads that record and fills the name and URL boxes. The update and
 * delete buttons then write back or remove the same record through BPermissionCategories.
 * CategoryID is a plain instance field, so Page_Load must parse it again on every request,
 * postbacks included, before either button handler runs.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Account.Model;
using Account.BLL;
using school.Common;

namespace Teacher.Web.Admin.Account
{
public partial class SetCategoriesName :System.Web.UI.Page
    {
        /// <summary>
        /// A new page object is built for each request, so this holds a value only because
        /// Page_Load sets it each time. It stays 0 when the parameter is missing or empty.
        /// </summary>
        public int CategoryID;
        school.BLL.AspNetPageBll AspNetPagebll = new school.BLL.AspNetPageBll();
        BPermissionCategories PermissionCategoriesbll = new BPermissionCategories();
        MPermissionCategories PermissionCategoriesM = new MPermissionCategories();

		protected void Page_Load(object sender, System.EventArgs e)
		{
            if (!IsPostBack)
            {
                if (Request.Params["CategoryID"] != null)
                {
                    if (Request.Params["CategoryID"].ToString() != "")
                    {
                        // Int32.Parse throws FormatException on a non-numeric value, so a bad
                        // parameter fails the request here.
                        CategoryID = Int32.Parse(Request.Params[0].ToString());
                    }
                }

                Band();
            }
            // Repeated outside the IsPostBack block because button clicks are postbacks, and
            // Update and Delete need CategoryID set before their handlers run.
            if (Request.Params["CategoryID"] != null)
            {
                if (Request.Params["CategoryID"].ToString() != "")
                {
                    CategoryID = Int32.Parse(Request.Params[0].ToString());
                }
            }
            
		}
        public void Band()
        {
            // Filters Lz_PermissionCategories by CategoryID. When no row matches, the else branch
            // does nothing, so both boxes keep their markup defaults.
            DataTable dt = AspNetPagebll.GetList(" CategoryID='" + CategoryID + "'", "Lz_PermissionCategories");
            if (dt.Rows.Count > 0)
            {
                txtCategoriesName.Text = dt.Rows[0]["Description"].ToString();
                txtURL.Text = dt.Rows[0]["CatagoryURL"].ToString();
            }
            else
            {
            }
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            // Builds the model from whatever is in the two boxes when the button is clicked.
            // Update's bool result picks the success message or the failure message.
            PermissionCategoriesM.CategoryID = CategoryID;
            PermissionCategoriesM.Description = txtCategoriesName.Text.ToString();
            PermissionCategoriesM.CatagoryURL = txtURL.Text.ToString();
            bool Flag = PermissionCategoriesbll.Update(PermissionCategoriesM);
            if (Flag)
            {
               
                MessageBox.Show(this.Page, "功能名称修改成功");
           
            }
            else
            {
                MessageBox.Show(this.Page, "功能名称修改出现问题");

            }
        }
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletes by CategoryID only. The boxes are not cleared afterwards, so the removed
            // values stay on screen.
            bool Flag = PermissionCategoriesbll.Delete(CategoryID);
            if (Flag)
            {

                MessageBox.Show(this.Page, "功能名称删除成功");

            }
            else
            {
                MessageBox.Show(this.Page, "功能名称删除出现问题");

            }
        }
}
}
