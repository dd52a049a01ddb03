/*
 * Lists every sh_Ses row in a Repeater without paging, and ticks each row's cbxshow check box when
 * its IsUse value is true. Row commands either open SesEdit.aspx for editing or delete the row
 * through Bll_sh_Ses and rebind.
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
using school.Common;
using school.Model;
using LTP.Accounts.Construction;

namespace school.Web.Admin
{
    public partial class SesList : System.Web.UI.Page
    {
        AspNetPageBll AspNetPagebll = new AspNetPageBll();
        Bll_sh_Ses Sesbll = new Bll_sh_Ses();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BandSes();
            }
        }
        public void BandSes()
        {
            DataTable dt = AspNetPagebll.GetList("", "sh_Ses");
            if (dt.Rows.Count > 0)
            {
                rptSes.DataSource = dt;
                rptSes.DataBind();
            }
            else
            {
                // An empty string enumerates to no items, so the repeater renders no rows.
                rptSes.DataSource = "";
                rptSes.DataBind();
            }
            // Repeater item i was bound from row i of dt, so the indexes line up; "True" is the
            // text a true boolean value prints as.
            for (int i = 0; i < rptSes.Items.Count; i++)
            {
                if (dt.Rows[i]["IsUse"].ToString() == "True")
                {
                    CheckBox ckb = (CheckBox)rptSes.Items[i].FindControl("cbxshow");
                    ckb.Checked = true;
                }
            }
        }

        protected void lbtnAdd_Click(object sender, EventArgs e)
        {
            Response.Redirect("SesEdit.aspx");
        }

        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
        }

        protected void rptSes_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "Update")
            {
                Response.Redirect("SesEdit.aspx?sesID=" + int.Parse(e.CommandArgument.ToString()));
            }
            else
            {
                // Any command name other than Update deletes, using the command argument as the
                // sesID.
                bool f = Sesbll.Delete(int.Parse(e.CommandArgument.ToString()));
                if (f)
                {
                    // Rebinding before the message makes the list reflect the deletion.
                    BandSes();
                    MessageBox.Show(this.Page, "届次删除成功");
                }
                else
                {
                    MessageBox.Show(this.Page, "届次删除出错");

                }
            }
        }
    }
}
