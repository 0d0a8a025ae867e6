/*
 * On the first request only, copies the executive's name, ID, rights and app mode from the forms
 * authentication ticket's user data into hidden fields on the master page. Unauthenticated
 * requests, and any exception along the way, are redirected to ExecutiveLogin.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class PatchApprove : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (!IsPostBack)
            {

                if (HttpContext.Current.User.Identity.IsAuthenticated)
                {
                    // The cast works only when forms authentication issued the identity; any other
                    // identity type throws, and the catch below redirects.
                    FormsIdentity identity = (FormsIdentity)User.Identity;
                    FormsAuthenticationTicket ticket = identity.Ticket;
                    string userData = ticket.UserData;

                    URLMessage msg = new URLMessage(userData);
                    // FindControl looks up the hidden fields on the master page; if one is
                    // missing, the assignment below throws and the request goes to login.
                    HiddenField ExecutiveHiddenField = (HiddenField)this.Page.Master.FindControl("hdfExecutive_id");
                    HiddenField hdfRights = (HiddenField)this.Page.Master.FindControl("TokenRights");
                    HiddenField hdfAppMode = (HiddenField)this.Page.Master.FindControl("hdfAppMode");
                    HiddenField hdfUserName = (HiddenField)this.Page.Master.FindControl("hdfUserName");

                    hdfUserName.Value =msg.GetParam("ExecutiveUserName", "");
                    ExecutiveHiddenField.Value = msg.GetParam("ExecutiveUserID", "");
                    hdfRights.Value = msg.GetParam("TokenRights", "");
                    hdfAppMode.Value = msg.GetParam("AppMode", "");
                }
                else
                {
                    // Passing true ends the response, so the page is not rendered after the redirect.
                    HttpContext.Current.Response.Redirect("ExecutiveLogin.aspx", true);
                }

            }
        }
        catch (Exception ex)
        {
            // Any failure in reading the ticket or filling the fields sends the user back to the
            // login page.
            HttpContext.Current.Response.Redirect("ExecutiveLogin.aspx", true);
        }
    }
}
