// Shared by the stand-ins in stubs/: serves HTTP on a loopback prefix on a background thread until
// disposed. Each stand-in answers a request by setting the response's status as needed and returning
// its body; an exception answers 500 with its message.
using System;
using System.Net;
using System.Text;
using System.Threading;

public abstract class LoopbackServer : IDisposable
{
    private readonly HttpListener listener = new HttpListener();

    protected void Start(string prefix)
    {
        listener.Prefixes.Add(prefix);
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public void Dispose()
    {
        listener.Close();
    }

    protected abstract byte[] Answer(HttpListenerContext context);

    private void Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = listener.GetContext();
            }
            catch (Exception)
            {
                return;
            }

            byte[] body;
            try
            {
                body = Answer(context);
            }
            catch (Exception ex)
            {
                context.Response.StatusCode = 500;
                body = Encoding.UTF8.GetBytes(ex.Message);
            }

            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
