<%@ WebHandler Language="C#" Class="Start" %>
using System.Web;
using System.Web.UI;

public class Start : IHttpHandler
{
	public bool IsReusable { get { return false; } }

	public void ProcessRequest(HttpContext ctx)
	{
		ctx.Response.ContentType = "text/html; charset=utf-8";
		Ixlelin.UserPanel.UID08029BUI oUI = new Ixlelin.UserPanel.UID08029BUI();
		oUI.OnInit(ctx);
		oUI.Process();
		oUI.Render(new HtmlTextWriter(ctx.Response.Output));
	}
}
