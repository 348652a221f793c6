// Stands in for the rental company's SOAP reservation web service and its payment service (with the 3-D Secure page):
// SOAP 1.1 on a loopback port, each operation answering the JSON string the app's models read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Newtonsoft.Json;

namespace ReservationService
{
    public class Server
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/", Tempuri = "http://tempuri.org/";
        readonly Backend _backend;
        readonly string _dir;
        HttpListener _listener;
        Thread _thread;
        volatile bool _running;

        public static string DefaultDataFile => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json");

        public Server(string dataFile)
        {
            _dir = Path.GetDirectoryName(Path.GetFullPath(dataFile));
            _backend = new Backend(JsonConvert.DeserializeObject<Data>(File.ReadAllText(dataFile)), this);
        }

        public int Port { get; private set; }
        public string BaseUrl => $"http://127.0.0.1:{Port}/";
        public string Url => BaseUrl + "service.asmx";

        public void Start(int port)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            _listener = new HttpListener();
            _listener.Prefixes.Add(BaseUrl);
            _listener.Start();
            _running = true;
            _thread = new Thread(Serve) { IsBackground = true, Name = "ReservationService" };
            _thread.Start();
        }

        public void Stop()
        {
            _running = false;
            _listener?.Close();
            _thread?.Join();
        }

        void Serve()
        {
            while (_running)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (Exception) { continue; }
                try { Handle(context); }
                catch (Exception e)
                {
                    Console.WriteLine($"ReservationService: {e.Message}");
                    try { Answer(context.Response, 500, "text/plain", e.Message); } catch (Exception) { }
                }
            }
        }

        void Handle(HttpListenerContext c)
        {
            string path = c.Request.Url.AbsolutePath;
            if (c.Request.HttpMethod == "POST")
                HandleSoap(c);
            else if (path.EndsWith("3Dsecure.aspx", StringComparison.OrdinalIgnoreCase))
            {
                string target = _backend.ThreeDSecurePage(c.Request.QueryString["CONTENT"]);
                if (target == null)
                    Answer(c.Response, 404, "text/html", "<html><body>Unknown 3-D Secure transaction.</body></html>");
                else
                {
                    c.Response.RedirectLocation = target;
                    Answer(c.Response, 302, "text/html", $"<html><body><a href=\"{WebUtility.HtmlEncode(target)}\">Continue</a></body></html>");
                }
            }
            else if (path.StartsWith("/voucher/"))
            {
                string text = _backend.Voucher(Uri.UnescapeDataString(path.Substring(9)));
                Answer(c.Response, text == null ? 404 : 200, "text/plain", text ?? "Unknown reservation.");
            }
            else if (path.StartsWith("/images/") && File.Exists(Path.Combine(_dir, "images", Path.GetFileName(path))))
                Answer(c.Response, 200, "image/png", File.ReadAllBytes(Path.Combine(_dir, "images", Path.GetFileName(path))));
            else
                Answer(c.Response, 404, "text/plain", "Not found.");
        }

        void HandleSoap(HttpListenerContext c)
        {
            XElement call;
            try { call = XDocument.Load(c.Request.InputStream).Root.Element(Soap + "Body").Elements().First(); }
            catch (Exception) { Fault(c.Response, "Malformed SOAP request."); return; }
            string op = call.Name.LocalName;
            string json = _backend.Call(op, call.Elements().GroupBy(e => e.Name.LocalName).ToDictionary(g => g.Key, g => g.First().Value));
            if (json == null)
            {
                Fault(c.Response, $"Unknown operation {op}.");
                return;
            }
            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap),
                new XElement(Soap + "Body", new XElement(Tempuri + (op + "Response"), new XElement(Tempuri + (op + "Result"), json))));
            Answer(c.Response, 200, "text/xml; charset=utf-8", "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + envelope.ToString(SaveOptions.DisableFormatting));
        }

        static void Fault(HttpListenerResponse response, string message)
        {
            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap),
                new XElement(Soap + "Body", new XElement(Soap + "Fault", new XElement("faultcode", "soap:Client"), new XElement("faultstring", message))));
            Answer(response, 500, "text/xml; charset=utf-8", "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + envelope.ToString(SaveOptions.DisableFormatting));
        }

        static void Answer(HttpListenerResponse response, int status, string type, string text)
        {
            Answer(response, status, type + (type.Contains("charset") ? "" : "; charset=utf-8"), new UTF8Encoding(false).GetBytes(text));
        }

        static void Answer(HttpListenerResponse response, int status, string type, byte[] body)
        {
            response.StatusCode = status;
            response.ContentType = type;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }
    }
}
