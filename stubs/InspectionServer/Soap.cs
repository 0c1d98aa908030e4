// Stands in for the inspection server: its SOAP 1.1 layer. The request and response XML of each web method
// is mapped from the app's own generated proxy (008 BelriniaSecurity: its SoapDocumentMethod attributes,
// parameters and WS types), the same way the proxy maps them, so the XML matches by construction.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using Proxy = RemoteInspection.WSInterface.Android.phone.elnevex.com;

namespace InspectionServer
{
    public class SoapMethod
    {
        public string Name;
        public ParameterInfo[] Parameters;
        public XmlSerializer Request;
        public XmlSerializer Response;
    }

    public static class Soap
    {
        public const string EnvelopeNs = "http://schemas.xmlsoap.org/soap/envelope/";

        static readonly MethodInfo SetKey = typeof(XmlMapping).GetMethod("SetKey", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>Web methods of the proxy by SOAPAction.</summary>
        public static readonly Dictionary<string, SoapMethod> ByAction = Build();

        static Dictionary<string, SoapMethod> Build()
        {
            XmlReflectionImporter importer = new XmlReflectionImporter();
            List<KeyValuePair<string, MethodInfo>> found = new List<KeyValuePair<string, MethodInfo>>();
            List<XmlMembersMapping> mappings = new List<XmlMembersMapping>();
            foreach (MethodInfo m in typeof(Proxy.BelriniaSecurity).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                SoapDocumentMethodAttribute a = (SoapDocumentMethodAttribute)m.GetCustomAttributes(typeof(SoapDocumentMethodAttribute), false).FirstOrDefault();
                if (a == null)
                    continue;
                XmlReflectionMember[] inMembers = m.GetParameters().Select(p => new XmlReflectionMember
                {
                    MemberName = p.Name,
                    MemberType = p.ParameterType,
                    XmlAttributes = new XmlAttributes(p)
                }).ToArray();
                XmlReflectionMember[] outMembers = m.ReturnType == typeof(void) ? new XmlReflectionMember[0] : new[] { new XmlReflectionMember
                {
                    MemberName = m.Name + "Result",
                    MemberType = m.ReturnType,
                    XmlAttributes = new XmlAttributes(m.ReturnTypeCustomAttributes)
                } };
                string requestName = string.IsNullOrEmpty(a.RequestElementName) ? m.Name : a.RequestElementName;
                string responseName = string.IsNullOrEmpty(a.ResponseElementName) ? m.Name + "Response" : a.ResponseElementName;
                XmlMembersMapping request = importer.ImportMembersMapping(requestName, a.RequestNamespace, inMembers, true);
                XmlMembersMapping response = importer.ImportMembersMapping(responseName, a.ResponseNamespace, outMembers, true);
                // Each mapping gets its own key, as the proxy's runtime gives them; keys made from the member
                // types alone would clash between methods of the same shape.
                SetKey.Invoke(request, new object[] { m.Name + ":Request" });
                SetKey.Invoke(response, new object[] { m.Name + ":Response" });
                mappings.Add(request);
                mappings.Add(response);
                found.Add(new KeyValuePair<string, MethodInfo>(a.Action, m));
            }
            XmlSerializer[] serializers = XmlSerializer.FromMappings(mappings.ToArray());
            Dictionary<string, SoapMethod> methods = new Dictionary<string, SoapMethod>();
            for (int i = 0; i < found.Count; i++)
            {
                methods[found[i].Key] = new SoapMethod
                {
                    Name = found[i].Value.Name,
                    Parameters = found[i].Value.GetParameters(),
                    Request = serializers[2 * i],
                    Response = serializers[2 * i + 1]
                };
            }
            return methods;
        }

        /// <summary>Reads the parameters of a request envelope.</summary>
        public static object[] ReadRequest(SoapMethod method, Stream body)
        {
            XmlReader reader = XmlReader.Create(body, new XmlReaderSettings { IgnoreWhitespace = true });
            reader.MoveToContent();
            reader.ReadStartElement("Envelope", EnvelopeNs);
            reader.MoveToContent();
            if (reader.LocalName == "Header" && reader.NamespaceURI == EnvelopeNs)
            {
                reader.Skip();
                reader.MoveToContent();
            }
            reader.ReadStartElement("Body", EnvelopeNs);
            reader.MoveToContent();
            return (object[])method.Request.Deserialize(reader);
        }

        public static byte[] WriteResponse(SoapMethod method, object result)
        {
            return WriteEnvelope(writer => method.Response.Serialize(writer, new object[] { result }));
        }

        /// <summary>A SOAP 1.1 fault (code Client or Server); the proxy raises it as a SoapException with this message.</summary>
        public static byte[] WriteFault(string code, string message)
        {
            return WriteEnvelope(writer =>
            {
                writer.WriteStartElement("soap", "Fault", EnvelopeNs);
                writer.WriteStartElement("faultcode", "");
                writer.WriteQualifiedName(code, EnvelopeNs);
                writer.WriteEndElement();
                writer.WriteElementString("faultstring", "", message);
                writer.WriteStartElement("detail", "");
                writer.WriteEndElement();
                writer.WriteEndElement();
            });
        }

        static byte[] WriteEnvelope(Action<XmlWriter> body)
        {
            MemoryStream stream = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("soap", "Envelope", EnvelopeNs);
                writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                writer.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                writer.WriteStartElement("soap", "Body", EnvelopeNs);
                body(writer);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
            return stream.ToArray();
        }
    }
}
