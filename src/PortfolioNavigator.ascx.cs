/*
 * Renders three portfolio navigation buttons and sends the user to the matching portfolio page
 * when one is clicked. Page_Load refreshes the button captions from ConfigManager on every
 * request, postbacks included. Each click handler marks its own button "Selectedbtn" and the other
 * two "btn", copies any MenuId and FromSL query values onto the target URL, and redirects. Any
 * exception in a handler is written to the log instead of reaching the page.
 */
using FT;
using FT.GenericBL;
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class UserControls_PortfolioNavigator : System.Web.UI.UserControl
{
    protected FTWebControl.FTWebButton lnkHoldingPortfolio;
    protected HtmlTableCell PFHoling;
    protected FTWebControl.FTWebButton lnkTodaysPortfolio;
    protected HtmlTableCell PFToday;
    protected FTWebControl.FTWebButton lnkCombinedPortfolio;
    protected HtmlTableCell PFCombined;
    protected HtmlTable tblMenu;

    /// <summary>
    /// Casts the request's profile to DefaultProfile; a profile of any other type makes this getter
    /// throw InvalidCastException.
    /// </summary>
    protected DefaultProfile Profile { get { return (DefaultProfile)Context.Profile; } }
    protected ASP.global_asax ApplicationInstance { get { return (ASP.global_asax)Context.ApplicationInstance; } }
    
    protected void Page_Load(object sender, EventArgs e)
    {
        // Captions are set on every load, not only the first, so they never depend on view state.
        lnkHoldingPortfolio.Text = ConfigManager.HOLDING_PORTFOLIO;
        lnkCombinedPortfolio.Text = ConfigManager.COMBINED_PORTFOLIO;//PH 2509
        lnkTodaysPortfolio.Text = ConfigManager.TODAYS_PORTFOLIO;
    }

    protected void lnkHoldingPortfolio_Click(object sender, EventArgs e)
    {
        try
        {
            lnkHoldingPortfolio.CssClass = "Selectedbtn";
            lnkCombinedPortfolio.CssClass = "btn";//PH 2509
            lnkTodaysPortfolio.CssClass = "btn";
            // MenuId is added first with "?", and FromSL then joins with "&" or opens with "?" if
            // MenuId was absent: MenuId=5 and FromSL=1 give "?MenuId=5&FromSL=1", FromSL=1 alone
            // gives "?FromSL=1", and neither leaves the bare page name.
            string strWhere = string.Empty;
            if (Request.QueryString["MenuId"] != null)
                strWhere = "?MenuId=" + Request.QueryString["MenuId"].ToString();
            if (Request.QueryString["FromSL"] != null)
            {
                if (!string.IsNullOrEmpty(strWhere))
                    strWhere = strWhere + "&FromSL=" + Request.QueryString["FromSL"].ToString();
                else
                    strWhere = "?FromSL=" + Request.QueryString["FromSL"].ToString();
            }
            // Passing false leaves the response open, so no ThreadAbortException is raised and the
            // page lifecycle carries on after the redirect is queued.
            Response.Redirect("HoldingPortfolio.aspx" + strWhere, false);
        }
        catch (Exception ex)
        {
            // The caught exception is only logged, so a failed redirect leaves the user on the
            // current page.
            LogWriter.WriteLog("PortfolioNavigator.ascx", "lnkHoldingPortfolio_Click", ex.ToString());
        }
    }

    protected void lnkTodaysPortfolio_Click(object sender, EventArgs e)
    {
        try
        {
            lnkHoldingPortfolio.CssClass = "btn";
            lnkCombinedPortfolio.CssClass = "btn";//PH 2509
            // The same pattern as the holding handler, with this button the selected one.
            lnkTodaysPortfolio.CssClass = "Selectedbtn";
            string strWhere = string.Empty;
            if (Request.QueryString["MenuId"] != null)
                strWhere = "?MenuId=" + Request.QueryString["MenuId"].ToString();
            if (Request.QueryString["FromSL"] != null)
            {
                if (!string.IsNullOrEmpty(strWhere))
                    strWhere = strWhere + "&FromSL=" + Request.QueryString["FromSL"].ToString();
                else
                    strWhere = "?FromSL=" + Request.QueryString["FromSL"].ToString();
            }
            Response.Redirect("TodaysPortfolio.aspx" + strWhere, false);
        }
        catch (Exception ex)
        {
            LogWriter.WriteLog("PortfolioNavigator.ascx", "lnkTodaysPortfolio_Click", ex.ToString());
        }
    }

    protected void lnkCombinedPortfolio_Click(object sender, EventArgs e)//PH 2509
    {
        try
        {
            lnkHoldingPortfolio.CssClass = "btn";
            lnkCombinedPortfolio.CssClass = "Selectedbtn";
            lnkTodaysPortfolio.CssClass = "btn";
            string strWhere = string.Empty;
            if (Request.QueryString["MenuId"] != null)
                strWhere = "?MenuId=" + Request.QueryString["MenuId"].ToString();
            if (Request.QueryString["FromSL"] != null)
            {
                if (!string.IsNullOrEmpty(strWhere))
                    strWhere = strWhere + "&FromSL=" + Request.QueryString["FromSL"].ToString();
                else
                    strWhere = "?FromSL=" + Request.QueryString["FromSL"].ToString();
            }
            // Target page for the combined view; query handling matches the other two handlers.
            Response.Redirect("CombinedPortfolio.aspx" + strWhere, false);
        }
        catch (Exception ex)
        {
            LogWriter.WriteLog("PortfolioNavigator.ascx", "lnkCombinedPortfolio_Click", ex.ToString());//PH 2509
        }
    }
}
