// Stand-in for the app's statistics server (the camera report that App.SaveCameraDevice posts): a small HTTP server
// on this machine only (127.0.0.1, a free port) that answers 200 to a POST on the report's path, keeps what it got,
// and 404 to anything else. It stops when disposed (the next start replaces it).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace NorvoNia.Headless
{
    public class StatsServer : IDisposable
    {
        public const string ReportPath = "/app/api/stats/camera";

        public class Report
        {
            public string ContentType { get; set; }
            public string UserAgent { get; set; }
            public string Body { get; set; }
        }

        readonly HttpListener listener = new HttpListener();
        readonly List<Report> reports = new List<Report>();

        public StatsServer()
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            var port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();

            Url = "http://127.0.0.1:" + port + ReportPath;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            listener.BeginGetContext(OnRequest, null);
        }

        /// <summary>The address the app's report goes to.</summary>
        public string Url { get; }

        /// <summary>The reports received so far.</summary>
        public List<Report> Reports
        {
            get
            {
                lock (reports)
                    return new List<Report>(reports);
            }
        }

        void OnRequest(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
                listener.BeginGetContext(OnRequest, null);
            }
            catch (Exception e) when (e is ObjectDisposedException || e is HttpListenerException || e is InvalidOperationException)
            {
                return;
            }

            var request = context.Request;
            if (request.HttpMethod == "POST" && request.Url.AbsolutePath == ReportPath)
            {
                using (var reader = new StreamReader(request.InputStream, request.ContentEncoding))
                {
                    var report = new Report
                    {
                        ContentType = request.ContentType,
                        UserAgent = request.UserAgent,
                        Body = reader.ReadToEnd()
                    };
                    lock (reports)
                        reports.Add(report);
                }
                context.Response.StatusCode = 200;
            }
            else
            {
                context.Response.StatusCode = 404;
            }
            context.Response.Close();
        }

        public void Dispose()
        {
            lock (listener)
            {
                if (listener.IsListening)
                    listener.Close();
            }
        }
    }
}
