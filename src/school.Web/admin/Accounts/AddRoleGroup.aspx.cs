/*
 * Adds a role group: the button handler copies the typed name into the page's PostGroupM model and
 * hands it to BPostGroup.Add, then shows a success or error alert.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BLL;
using Model;
using school.Common;
namespace Teacher.Web.Admin.Account
{
    public partial class AddRoleGroup : System.Web.UI.Page
    {
        BPostGroup PostGroupBLL = new BPostGroup();
        MPostGroup PostGroupM = new MPostGroup();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
            }
        }
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            PostGroupM.RoleGroupName = txtRoleGroupName.Text.ToString();
            // Add returns an int, and only a value above zero counts as success; anything else
            // shows the error message.
            int ibok = PostGroupBLL.Add(PostGroupM);
            if (ibok > 0)
            {
                school.Common.MessageBox.Show(this.Page, "新增成功");
            }
            else
            {
                school.Common.MessageBox.Show(this.Page, "新增出错");
            }
        }
    }
}
