/*
 * Stand-in for the product's licence server, which cannot be had here: an HTTP server on this
 * machine that refuses every request with 403 Forbidden. The tests start it at the address in the
 * program's settings.
 */
using System;
using System.Net;

namespace Launcher.Tests
{
    class LicenceServer : IDisposable
    {
        private HttpListener listener = new HttpListener();

        public LicenceServer(string address)
        {
            this.listener.Prefixes.Add(address);
            this.listener.Start();
            this.listener.BeginGetContext(this.Refuse, null);
        }

        private void Refuse(IAsyncResult result)
        {
            if (!this.listener.IsListening)
            {
                return;
            }
            HttpListenerContext context = this.listener.EndGetContext(result);
            context.Response.StatusCode = 403;
            context.Response.Close();
            this.listener.BeginGetContext(this.Refuse, null);
        }

        public void Dispose()
        {
            this.listener.Close();
        }
    }
}
