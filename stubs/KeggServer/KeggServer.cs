// Stand-in for the KEGG SOAP service (which no longer exists): an HTTP server on loopback that answers the rpc/encoded
// calls of the KEGGBinding from the made-up entries in kegg-data.txt beside it; the rules live in KeggServer.Operations.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml.Linq;

public sealed partial class KeggServer
{
    const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
    const string Enc = "http://schemas.xmlsoap.org/soap/encoding/";
    static readonly System.Globalization.CultureInfo Inv = System.Globalization.CultureInfo.InvariantCulture;
    static readonly Dictionary<Type, string> Xsd = new Dictionary<Type, string> { { typeof(string), "xsd:string" }, { typeof(int), "xsd:int" },
        { typeof(float), "xsd:float" }, { typeof(double), "xsd:double" }, { typeof(bool), "xsd:boolean" } };
    const string Head = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><SOAP-ENV:Envelope xmlns:SOAP-ENV=\"" + Soap + "\" xmlns:SOAP-ENC=\"" + Enc +
        "\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:kegg=\"SOAP/KEGG\"" +
        " SOAP-ENV:encodingStyle=\"" + Enc + "\"><SOAP-ENV:Body>";

    sealed class Entry
    {
        public string Db, Id, Def;
        public Dictionary<string, string> Attr;
        public string this[string key] => Attr.TryGetValue(key, out string value) ? value : "";
    }

    // The arguments of one call, in the order sent: a string, or a string[] for an array.
    sealed class Args
    {
        readonly object[] values;
        public readonly string Url;

        public Args(XElement body, XElement call, string url)
        {
            Url = url;
            values = call.Elements().Select(p =>
            {
                XAttribute href = p.Attribute("href");
                if (href != null)
                    p = body.Elements().First(x => (string)x.Attribute("id") == href.Value.Substring(1));
                return p.HasElements || p.Attribute(XName.Get("arrayType", Enc)) != null ? (object)p.Elements().Select(x => x.Value).ToArray() : p.Value;
            }).ToArray();
        }

        public int Count => values.Length;
        public string S(int i) => (string)values[i];
        public int I(int i) => int.Parse(S(i), Inv);
        public float F(int i) => float.Parse(S(i), Inv);
        public string[] List(int i) => values[i] as string[] ?? new[] { S(i) };
    }

    readonly List<Entry> entries = new List<Entry>();
    readonly Dictionary<string, Entry> byId;
    readonly List<string[]> links = new List<string[]>();   // {from, to} as listed
    readonly List<string[]> rows = new List<string[]>();    // S, M, PE and PR lines
    readonly Dictionary<string, Func<Args, object>> ops;
    readonly HttpListener listener = new HttpListener();

    public KeggServer()
    {
        foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "kegg-data.txt")))
        {
            string[] c = line.Split('\t');
            if (c[0] == "E")
                entries.Add(new Entry { Db = c[1], Id = c[2], Def = c[3], Attr = c.Skip(4).ToDictionary(x => x.Split('=')[0], x => x.Substring(x.IndexOf('=') + 1)) });
            else if (c[0] == "L")
                links.AddRange(c.Skip(2).Select(to => new[] { c[1], to }));
            else if (c[0] != "" && c[0][0] != '#')
                rows.Add(c);
        }
        byId = entries.ToDictionary(e => e.Id);
        ops = Operations();
    }

    // Serves on 127.0.0.1 (also named localhost) at the port, or at a free one for 0; returns the port.
    public int Start(int port)
    {
        if (port == 0)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
        }
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Prefixes.Add("http://localhost:" + port + "/");
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
        return port;
    }

    public void Stop()
    {
        listener.Close();
    }

    void Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = listener.GetContext();
            }
            catch (Exception)   // closed by Stop
            {
                return;
            }
            ThreadPool.QueueUserWorkItem(_ => Answer(context));
        }
    }

    void Answer(HttpListenerContext context)
    {
        string body;
        try
        {
            XElement soapBody = XDocument.Load(context.Request.InputStream).Root.Element(XName.Get("Body", Soap));
            XElement call = soapBody.Elements().First();
            string op = call.Name.LocalName;
            if (!ops.TryGetValue(op, out Func<Args, object> rule))
                throw new ArgumentException("no operation " + op + " in KEGGBinding");
            object result = rule(new Args(soapBody, call, context.Request.Url.GetLeftPart(UriPartial.Path)));
            body = "<kegg:" + op + "Response>" + Xml("return", result) + "</kegg:" + op + "Response>";
        }
        catch (Exception e)
        {
            context.Response.StatusCode = 500;
            body = "<SOAP-ENV:Fault><faultcode>SOAP-ENV:Server</faultcode><faultstring>" + SecurityElement.Escape(e.Message) + "</faultstring><detail /></SOAP-ENV:Fault>";
        }
        byte[] bytes = Encoding.UTF8.GetBytes(Head + body + "</SOAP-ENV:Body></SOAP-ENV:Envelope>");
        context.Response.ContentType = "text/xml; charset=utf-8";
        context.Response.ContentLength64 = bytes.Length;
        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        context.Response.Close();
    }

    // SOAP encoding with xsi:type on every element: arrays as SOAP-ENC:Array of <item>, structures by their fields.
    static string Xml(string name, object value)
    {
        Type t = value.GetType();
        string type = TypeName(t), inner;
        if (t.IsArray)
        {
            Array array = (Array)value;
            type = "SOAP-ENC:Array\" SOAP-ENC:arrayType=\"" + TypeName(t.GetElementType()) + "[" + array.Length + "]";
            inner = string.Concat(array.Cast<object>().Select(x => Xml("item", x)));
        }
        else if (t == typeof(string) || t.IsPrimitive)
            inner = SecurityElement.Escape(value is bool ? value.ToString().ToLowerInvariant() : System.Convert.ToString(value, Inv));
        else
            inner = string.Concat(t.GetFields().Select(f => Xml(f.Name, f.GetValue(value))));
        return "<" + name + " xsi:type=\"" + type + "\">" + inner + "</" + name + ">";
    }

    static string TypeName(Type t)
    {
        return Xsd.TryGetValue(t, out string name) ? name : "kegg:" + t.Name;
    }

    // Sets the fields of a new t in their order from the values (missing ones from ""): arrays from comma-separated
    // values, structures from colon-separated ones.
    static object Fill(Type t, IEnumerable<string> values)
    {
        object o = Activator.CreateInstance(t, true);
        string[] v = values.ToArray();
        System.Reflection.FieldInfo[] fields = t.GetFields();
        for (int i = 0; i < fields.Length; i++)
            fields[i].SetValue(o, Convert(fields[i].FieldType, i < v.Length ? v[i] : ""));
        return o;
    }

    static object Convert(Type t, string s)
    {
        if (t.IsArray)
        {
            string[] parts = s.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            Array array = Array.CreateInstance(t.GetElementType(), parts.Length);
            for (int i = 0; i < parts.Length; i++)
                array.SetValue(Convert(t.GetElementType(), parts[i]), i);
            return array;
        }
        return t == typeof(string) || t.IsPrimitive ? System.Convert.ChangeType(s, t, Inv) : Fill(t, s.Split(':'));
    }
}
