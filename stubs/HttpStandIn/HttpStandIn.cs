// Shared by the HTTP stand-ins in stubs/ (Cradle, SystemCenterService), linked into each: an
// HttpListener served on a background thread, one request at a time.
using System;
using System.Net;
using System.Text;
using System.Threading;

namespace StandIns
{
    public abstract class HttpStandIn : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();

        protected HttpStandIn(params string[] prefixes)
        {
            foreach (var prefix in prefixes)
                _listener.Prefixes.Add(prefix);
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>Answers one request; an exception drops its connection.</summary>
        protected abstract void Handle(HttpListenerContext context);

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                try
                {
                    Console.WriteLine("{0}: {1} {2}", GetType().Name, context.Request.HttpMethod, context.Request.Url.AbsolutePath);
                    Handle(context);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("{0}: {1}", GetType().Name, ex.Message);
                    context.Response.Abort();
                }
            }
        }

        protected static void Answer(HttpListenerContext context, int status, string contentType, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType + "; charset=utf-8";
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }

        public virtual void Dispose()
        {
            _listener.Close();
        }
    }
}
