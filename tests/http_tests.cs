/*
 * Tests belnelix_http against a one-shot local HttpListener serving fixed bytes, and against a
 * free port where nothing listens, where autodownload must return false.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using dalridor;
using Xunit;

public class http_tests
{
    static int free_port()
    {
        // Port 0 lets the system choose a free port. It is released before use, so another process
        // could take it in between.
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    [Fact]
    public async Task autodownload_gets_the_served_bytes()
    {
        int port = free_port();
        byte[] body = { 0xC9, 0xFD, 0xBC, 0xB6, 0x30 };
        using HttpListener listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        Task serve = Task.Run(() =>
        {
            HttpListenerContext ctx = listener.GetContext();
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        });
        belnelix_http hh = new belnelix_http();
        hh.initurl($"http://127.0.0.1:{port}/update?codeinfo=A");
        Assert.True(hh.autodownload());
        Assert.Equal(body, hh.htmlcontent);
        // Awaiting the server task rethrows any exception it hit, before the listener is disposed.
        await serve;
    }

    [Fact]
    public void autodownload_fails_where_nothing_listens()
    {
        belnelix_http hh = new belnelix_http();
        hh.initurl($"http://127.0.0.1:{free_port()}/update");
        Assert.False(hh.autodownload());
    }
}
