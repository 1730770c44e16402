// Stand-in for the program's outside SOAP services (UpDownFile.asmx, the file store behind
// Zallavo.udfiles.UpDownFile; GSOBackOracle.asmx, the database backup behind
// Zallavo.BackUpDB.GSOBackOracle): a small SOAP 1.1 server on HttpListener, one process for all
// of them, a request going to the service named by its path.
// Usage: mono FileService.exe <folder> <service url> [<service url> ...]
//   e.g. mono FileService.exe files http://127.0.0.1:3535/UpDownFile.asmx
// Every url's http://host:port/ is listened on; files are kept under <folder>.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace FileService
{
    /// <summary>One SOAP method call: its name and its argument elements by local name.</summary>
    public class SoapCall
    {
        public string Method;
        public Dictionary<string, string> Args = new Dictionary<string, string>();

        public string Text(string name) { string v; return Args.TryGetValue(name, out v) ? v : ""; }
        public int Int(string name) { return int.Parse(Text(name)); }
        public byte[] Bytes(string name) { return Convert.FromBase64String(Text(name)); }
    }

    public static class Program
    {
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        const string ServiceNs = "http://tempuri.org/";

        /// <summary>Services by lower-case path; a service answers a call with its result's text (null: no result).</summary>
        static readonly Dictionary<string, Func<SoapCall, string>> Routes = new Dictionary<string, Func<SoapCall, string>>();

        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: FileService.exe <folder> <service url> [<service url> ...]");
                return 2;
            }
            string root = Path.GetFullPath(args[0]);
            Directory.CreateDirectory(root);
            Routes["/updownfile.asmx"] = new UpDownFile(root).Call;
            Routes["/gsobackoracle.asmx"] = new GSOBackOracle(root).Call;

            HttpListener listener = new HttpListener();
            for (int i = 1; i < args.Length; i++)
            {
                Uri u = new Uri(args[i]);
                string prefix = u.Scheme + "://" + u.Host + ":" + u.Port + "/";
                if (!listener.Prefixes.Contains(prefix)) listener.Prefixes.Add(prefix);
            }
            listener.Start();
            Console.WriteLine("FileService: " + string.Join(" ", listener.Prefixes) + " -> " + root);
            while (listener.IsListening)
            {
                HttpListenerContext ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
            return 0;
        }

        static void Handle(HttpListenerContext ctx)
        {
            int status = 200;
            string body;
            try
            {
                Func<SoapCall, string> service;
                if (!Routes.TryGetValue(ctx.Request.Url.AbsolutePath.ToLowerInvariant(), out service))
                {
                    Reply(ctx, 404, "text/plain", "no service at " + ctx.Request.Url.AbsolutePath);
                    return;
                }
                SoapCall call = Read(ctx.Request.InputStream);
                string result = service(call);
                body = "<" + call.Method + "Response xmlns=\"" + ServiceNs + "\">"
                    + (result == null ? "" : "<" + call.Method + "Result>" + SecurityElement.Escape(result) + "</" + call.Method + "Result>")
                    + "</" + call.Method + "Response>";
            }
            catch (Exception ex)
            {
                status = 500;
                body = "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + SecurityElement.Escape(ex.Message) + "</faultstring><detail /></soap:Fault>";
            }
            Reply(ctx, status, "text/xml; charset=utf-8", "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNs
                + "\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>"
                + body + "</soap:Body></soap:Envelope>");
        }

        /// <summary>The first element of the envelope's Body is the call, its child elements the arguments.</summary>
        static SoapCall Read(Stream input)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(input);
            XmlNodeList bodies = doc.GetElementsByTagName("Body", SoapNs);
            if (bodies.Count == 0) throw new ArgumentException("not a SOAP 1.1 request");
            SoapCall call = new SoapCall();
            foreach (XmlNode n in bodies[0].ChildNodes)
            {
                if (n.NodeType != XmlNodeType.Element) continue;
                call.Method = n.LocalName;
                foreach (XmlNode a in n.ChildNodes)
                    if (a.NodeType == XmlNodeType.Element) call.Args[a.LocalName] = a.InnerText;
                break;
            }
            if (call.Method == null) throw new ArgumentException("empty SOAP body");
            return call;
        }

        static void Reply(HttpListenerContext ctx, int status, string type, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = type;
            ctx.Response.ContentLength64 = data.Length;
            ctx.Response.OutputStream.Write(data, 0, data.Length);
            ctx.Response.Close();
        }
    }
}
