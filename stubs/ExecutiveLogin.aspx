<%-- Stand-in for the sign-in service: signs in ?user=NAME with ?data=MESSAGE as the ticket's UserData. --%>
<%@ Page Language="C#" %>
<script runat="server">
void Page_Load(object sender, EventArgs e)
{
    if (Request["user"] == null) return;
    FormsAuthenticationTicket ticket = new FormsAuthenticationTicket(1, Request["user"], DateTime.Now, DateTime.Now.AddHours(1), false, Request["data"]);
    Response.Cookies.Add(new HttpCookie(FormsAuthentication.FormsCookieName, FormsAuthentication.Encrypt(ticket)));
    Response.Redirect("patchapprove.aspx");
}
</script>
Sign in with ExecutiveLogin.aspx?user=NAME&amp;data=MESSAGE
