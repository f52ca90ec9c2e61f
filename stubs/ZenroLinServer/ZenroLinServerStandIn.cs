// Stand-in for the ZenroLin server (the real one cannot be had here), not the real server. SOAP 1.1,
// document/literal as SoapHttpClientProtocol sends it, over HttpListener on 127.0.0.1:
// /Sync/Data.asmx serves a ZenroLinDbServerSyncProvider over the server database, and
// /Services/Data.asmx records AddException calls in a log file.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Samples.Synchronization.Data.SqlExpress;
using Microsoft.Synchronization.Data;

namespace ZenroLinServer
{
    /// <summary>
    /// The ZenroLin server stand-in, in process: Start it on a port, Stop it when done.
    /// </summary>
    public class ZenroLinServerStandIn : IDisposable
    {
        /// <summary>
        /// Start opens the provider on a SqlConnection and starts a background thread that takes
        /// each HTTP request and hands it to the thread pool. Handle checks the method, path and
        /// SOAPAction, deserializes parameters by element name, and answers with a SOAP envelope,
        /// or with a fault and status 500. Sync calls are serialized under syncLock, and each table
        /// gets its sync adapter the first time a call names it.
        /// </summary>
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string Ns = "http://tempuri.org/";

        private readonly object syncLock = new object();
        private readonly object fileLock = new object();
        private readonly Dictionary<string, XmlSerializer> serializers = new Dictionary<string, XmlSerializer>();
        private HttpListener listener;
        private ZenroLinDbServerSyncProvider provider;
        private string exceptionsFile;

        /// <summary>
        /// Listens on http://127.0.0.1:port/ and serves the server database of connectionString;
        /// AddException calls are appended to exceptionsFile.
        /// </summary>
        public void Start(int port, string connectionString, string exceptionsFile)
        {
            this.exceptionsFile = exceptionsFile;
            provider = new ZenroLinDbServerSyncProvider();
            provider.Connection = new SqlConnection(connectionString);
            provider.SelectNewAnchorCommand = SqlClientSyncProvider.CreateSelectNewAnchorCommand();
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Listen) { IsBackground = true, Name = "ZenroLinServer" }.Start();
        }

        /// <summary>
        /// Stops listening and closes the server database's connection.
        /// </summary>
        public void Stop()
        {
            if (listener == null)
                return;
            listener.Close();
            listener = null;
            lock (syncLock)
                provider.Dispose();
        }

        /// <summary>
        /// Same as Stop.
        /// </summary>
        public void Dispose()
        {
            Stop();
        }

        private void Listen()
        {
            HttpListener current = listener;
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = current.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            if (context.Request.HttpMethod != "POST" || (path != "/Sync/Data.asmx" && path != "/Services/Data.asmx"))
            {
                context.Response.StatusCode = 404;
                context.Response.Close();
                return;
            }
            string answer;
            try
            {
                XmlDocument request = new XmlDocument();
                request.Load(context.Request.InputStream);
                XmlElement body = (XmlElement)request.GetElementsByTagName("Body", SoapNs)[0];
                XmlElement call = body == null ? null : FirstElement(body);
                string action = (context.Request.Headers["SOAPAction"] ?? "").Trim('"');
                if (call == null || call.NamespaceURI != Ns || action != Ns + call.LocalName)
                    throw new InvalidOperationException(string.Format("No operation {0} (SOAPAction '{1}') at {2}.", call == null ? "" : call.Name, action, path));
                object result = path == "/Services/Data.asmx" ? AddException(call) : Sync(call);
                answer = Envelope(call.LocalName + "Response", w =>
                {
                    if (result != null)
                        Serializer(result.GetType(), call.LocalName + "Result").Serialize(w, result);
                });
                context.Response.StatusCode = 200;
            }
            catch (Exception ex)
            {
                answer = Envelope("soap:Fault", w =>
                {
                    w.WriteElementString("faultcode", "soap:Server");
                    w.WriteElementString("faultstring", ex.Message);
                    w.WriteElementString("detail", ex.ToString());
                });
                context.Response.StatusCode = 500;
            }
            byte[] bytes = new UTF8Encoding(false).GetBytes(answer);
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// Runs a call of /Sync/Data.asmx on the provider, building the adapter of each table named
        /// in it for the first time.
        /// </summary>
        private object Sync(XmlElement call)
        {
            SyncSession session = Parameter<SyncSession>(call, "syncSession");
            lock (syncLock)
            {
                switch (call.LocalName)
                {
                    case "GetServerInfo":
                        return provider.GetServerInfo(session);
                    case "GetSchema":
                        string[] names = Parameter<string[]>(call, "tableNames") ?? new string[0];
                        Prepare(names);
                        return provider.GetSchema(new Collection<string>(names), session);
                    case "GetChanges":
                        SyncGroupMetadata metadata = Prepare(Parameter<SyncGroupMetadata>(call, "groupMetadata"));
                        return provider.GetChanges(metadata, session);
                    case "ApplyChanges":
                        metadata = Prepare(Parameter<SyncGroupMetadata>(call, "groupMetadata"));
                        return provider.ApplyChanges(metadata, Parameter<DataSet>(call, "dataSet") ?? new DataSet(), session);
                    default:
                        throw new InvalidOperationException("No operation " + call.LocalName + " at /Sync/Data.asmx.");
                }
            }
        }

        private SyncGroupMetadata Prepare(SyncGroupMetadata metadata)
        {
            if (metadata == null)
                throw new ArgumentNullException("groupMetadata");
            foreach (SyncTableMetadata table in metadata.TablesMetadata)
                Prepare(new[] { table.TableName });
            return metadata;
        }

        private void Prepare(string[] tableNames)
        {
            foreach (string name in tableNames)
                if (provider.SyncAdapters[name] == null)
                    provider.SyncAdapters.Add(SqlClientSyncProvider.CreateSyncAdapter((SqlConnection)provider.Connection, name));
        }

        /// <summary>
        /// Appends one entry to the exceptions log; the answer is empty.
        /// </summary>
        private object AddException(XmlElement call)
        {
            if (call.LocalName != "AddException")
                throw new InvalidOperationException("No operation " + call.LocalName + " at /Services/Data.asmx.");
            string message = Parameter<string>(call, "message") ?? "";
            string entry = string.Format("{0:yyyy-MM-dd HH:mm:ss}Z client {1} code {2} {3}{4}    {5}{4}",
                DateTime.UtcNow, Parameter<string>(call, "clientId"), Parameter<string>(call, "code"),
                Parameter<string>(call, "exceptionType"), Environment.NewLine,
                message.Replace("\r\n", "\n").Replace("\n", Environment.NewLine + "    "));
            lock (fileLock)
                File.AppendAllText(exceptionsFile, entry);
            return null;
        }

        /// <summary>
        /// The parameter element of that name, deserialized, or the default when it was not sent.
        /// </summary>
        private T Parameter<T>(XmlElement call, string name)
        {
            foreach (XmlNode node in call.ChildNodes)
                if (node is XmlElement && node.LocalName == name && node.NamespaceURI == Ns)
                    return (T)Serializer(typeof(T), name).Deserialize(new XmlNodeReader(node));
            return default(T);
        }

        private XmlSerializer Serializer(Type type, string elementName)
        {
            lock (serializers)
            {
                string key = type.FullName + " " + elementName;
                XmlSerializer serializer;
                if (!serializers.TryGetValue(key, out serializer))
                    serializers[key] = serializer = new XmlSerializer(type, new XmlRootAttribute(elementName) { Namespace = Ns });
                return serializer;
            }
        }

        private static XmlElement FirstElement(XmlElement parent)
        {
            foreach (XmlNode node in parent.ChildNodes)
                if (node is XmlElement)
                    return (XmlElement)node;
            return null;
        }

        /// <summary>
        /// A SOAP 1.1 envelope whose body holds one element: a response in http://tempuri.org/ or
        /// a soap:Fault.
        /// </summary>
        private static string Envelope(string element, Action<XmlWriter> content)
        {
            StringBuilder text = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteStartElement("soap", "Body", SoapNs);
                if (element.StartsWith("soap:"))
                    w.WriteStartElement("soap", element.Substring(5), SoapNs);
                else
                    w.WriteStartElement(element, Ns);
                content(w);
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + text;
        }
    }
}
