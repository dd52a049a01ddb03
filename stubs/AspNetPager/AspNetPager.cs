// Stand-in for Wuqi.Webdiyer.AspNetPager, the third-party pager that no package registry serves.
// It holds only the members the pages call: RecordCount, PageSize, CurrentPageIndex (from 1) and
// PageChanged. With more than one page it renders one link per page; a click posts back, sets CurrentPageIndex and raises PageChanged.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Wuqi.Webdiyer
{
    public class AspNetPager : WebControl, IPostBackEventHandler
    {
        public event EventHandler PageChanged;

        public int RecordCount
        {
            get { return (int)(ViewState["RecordCount"] ?? 0); }
            set { ViewState["RecordCount"] = value; }
        }

        public int PageSize
        {
            get { return (int)(ViewState["PageSize"] ?? 10); }
            set { ViewState["PageSize"] = value; }
        }

        public int CurrentPageIndex
        {
            get { return Math.Max(1, Math.Min((int)(ViewState["CurrentPageIndex"] ?? 1), PageCount)); }
            set { ViewState["CurrentPageIndex"] = value; }
        }

        // a page past the last (after a search that finds fewer rows) answers the last page
        private int PageCount
        {
            get { return (RecordCount + PageSize - 1) / PageSize; }
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            CurrentPageIndex = int.Parse(eventArgument);
            if (PageChanged != null)
            {
                PageChanged(this, EventArgs.Empty);
            }
        }

        // a single page needs no pager
        protected override void Render(HtmlTextWriter writer)
        {
            if (PageCount > 1)
            {
                base.Render(writer);
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write("共" + RecordCount + "条 第" + CurrentPageIndex + "/" + PageCount + "页 ");
            for (int i = 1; i <= PageCount; i++)
            {
                if (i == CurrentPageIndex)
                {
                    writer.Write("<span>" + i + "</span> ");
                }
                else
                {
                    writer.Write("<a href=\"" + Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString()) + "\">" + i + "</a> ");
                }
            }
        }
    }
}
