// Stand-in for the loyalty programme's (WSCirculodelaSalud.asmx) and the voucher service's
// (Service1.svc) servers, for local runs and tests. It answers SOAP 1.1 document/literal
// wrapped calls on 127.0.0.1:8085 and keeps its state in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Servicios
{
    class Program
    {
        const string NsTempuri = "http://tempuri.org/";
        const string NsSoap = "http://schemas.xmlsoap.org/soap/envelope/";

        static readonly Dictionary<string, XmlSerializer> serializadores = new Dictionary<string, XmlSerializer>();

        static void Main(string[] args)
        {
            string archivo = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "datos.json");
            Servidor servidor = new Servidor(File.ReadAllText(archivo, Encoding.UTF8));

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:8085/");
            listener.Prefixes.Add("http://localhost:8085/");
            listener.Start();
            Console.WriteLine("Servicios en http://127.0.0.1:8085/");

            // Requests are answered one at a time, so the in-memory state needs no locking.
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try
                {
                    Atender(servidor, ctx);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("Error: " + ex.Message);
                    try { ctx.Response.Abort(); } catch (Exception) { }
                }
            }
        }

        static void Atender(Servidor servidor, HttpListenerContext ctx)
        {
            string ruta = ctx.Request.Url.AbsolutePath.ToLowerInvariant();
            string metodo = "", respuesta;
            int estado = 200;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                using (StreamReader sr = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                {
                    doc.LoadXml(sr.ReadToEnd());
                }
                // The method is the first element inside the SOAP Body.
                XmlNode body = doc.GetElementsByTagName("Body", NsSoap)[0];
                XmlElement llamada = body == null ? null : body.ChildNodes.OfType<XmlElement>().FirstOrDefault();
                if (llamada == null || llamada.NamespaceURI != NsTempuri)
                {
                    throw new InvalidOperationException("La petición no trae un método SOAP válido.");
                }
                metodo = llamada.LocalName;
                object resultado;
                // The method to run is taken only from the first element inside the Body, and the
                // SOAPAction header is never read. ASP.NET web services and WCF pick the operation
                // from that header by default, so a request whose header and body name different
                // methods is answered here by the body.
                if (ruta == "/wscirculodelasalud.asmx") resultado = servidor.Circulo(metodo, new Parametros(llamada));
                else if (ruta == "/service1.svc") resultado = servidor.Vales(metodo, new Parametros(llamada));
                else throw new InvalidOperationException("Ruta desconocida: " + ctx.Request.Url.AbsolutePath);

                StringBuilder sb = new StringBuilder();
                XmlWriterSettings ajustes = new XmlWriterSettings { OmitXmlDeclaration = true };
                using (XmlWriter w = XmlWriter.Create(sb, ajustes))
                {
                    Serializador(resultado.GetType(), metodo + "Result").Serialize(w, resultado);
                }
                respuesta = "<" + metodo + "Response xmlns=\"" + NsTempuri + "\">" + sb + "</" + metodo + "Response>";
            }
            catch (Exception ex)
            {
                estado = 500;
                // Every failure, including an unknown path or method, comes back as an HTTP 500
                // fault with faultcode soap:Client. An ASP.NET web service reports an exception
                // thrown inside its method as soap:Server instead.
                respuesta = "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>" + SecurityElement.Escape(ex.Message) + "</faultstring></soap:Fault>";
            }
            Console.WriteLine(ctx.Request.Url.AbsolutePath + " " + metodo + " " + estado);

            string sobre = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + NsSoap + "\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>"
                + respuesta + "</soap:Body></soap:Envelope>";
            byte[] bytes = new UTF8Encoding(false).GetBytes(sobre);
            ctx.Response.StatusCode = estado;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.OutputStream.Close();
        }

        /// <summary>
        /// One serializer per type and element name, because serializers built with an
        /// XmlRootAttribute are not cached by the framework.
        /// </summary>
        public static XmlSerializer Serializador(Type tipo, string elemento)
        {
            string clave = tipo.FullName + "|" + elemento;
            XmlSerializer s;
            if (!serializadores.TryGetValue(clave, out s))
            {
                XmlRootAttribute raiz = new XmlRootAttribute(elemento);
                raiz.Namespace = NsTempuri;
                s = new XmlSerializer(tipo, raiz);
                serializadores[clave] = s;
            }
            return s;
        }
    }

    /// <summary>
    /// The child elements of the wrapper element, read by their parameter names.
    /// </summary>
    class Parametros
    {
        private readonly XmlElement llamada;

        public Parametros(XmlElement llamada)
        {
            this.llamada = llamada;
        }

        private XmlElement Elemento(string nombre)
        {
            return llamada.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == nombre);
        }

        public string Texto(string nombre)
        {
            XmlElement e = Elemento(nombre);
            return e == null ? null : e.InnerText;
        }

        public T Objeto<T>(string nombre) where T : class
        {
            XmlElement e = Elemento(nombre);
            if (e == null) return null;
            return (T)Program.Serializador(typeof(T), nombre).Deserialize(new XmlNodeReader(e));
        }
    }
}
