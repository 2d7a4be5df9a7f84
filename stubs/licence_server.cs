// Stand-in for the upgrade-code server (http://www.namingservice.example:8080/update) that
// w_check_userstyle asks. It always refuses: every request gets error02 (升级码不存在) and
// no key is ever issued. Start: dotnet run stubs/licence_server.cs
using System;
using System.Net;
using System.Text;

HttpListener listener = new HttpListener();
listener.Prefixes.Add("http://+:8080/");
listener.Start();
Console.WriteLine("licence_server stand-in: listening on port 8080, refusing every code");
while (true)
{
    HttpListenerContext ctx = listener.GetContext();
    Console.WriteLine("codeinfo={0} computermark={1}", ctx.Request.QueryString["codeinfo"], ctx.Request.QueryString["computermark"]);
    byte[] ret = Encoding.ASCII.GetBytes("error02");
    ctx.Response.OutputStream.Write(ret, 0, ret.Length);
    ctx.Response.Close();
}
