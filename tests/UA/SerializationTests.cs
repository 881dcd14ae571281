using System.IO;
using System.Net;
using System.Xml.Serialization;
using BriviNex.EasyOpc.UA;
using BriviNex.EasyOpc.UA.Engine;
using Xunit;

namespace BriviNex.Tests.UA
{
    public class SerializationTests
    {
        private static T XmlRoundTrip<T>(T value)
        {
            var serializer = new XmlSerializer(typeof(T));
            var writer = new StringWriter();
            serializer.Serialize(writer, value);
            return (T) serializer.Deserialize(new StringReader(writer.ToString()));
        }

        [Fact]
        public void SessionParametersKeepTheirCertificatePolicyAndTokenCheckThroughXml()
        {
            var parameters = new UAClientSessionParameters();
            parameters.CertificateAcceptancePolicy.AcceptAnyCertificate = true;
            parameters.RequireUniqueAuthenticationToken = !parameters.RequireUniqueAuthenticationToken;
            UAClientSessionParameters readBack = XmlRoundTrip(parameters);
            Assert.True(readBack.CertificateAcceptancePolicy.AcceptAnyCertificate);
            Assert.Equal(parameters.RequireUniqueAuthenticationToken, readBack.RequireUniqueAuthenticationToken);
        }

        [Fact]
        public void KerberosTokenKeepsItsCredentialThroughXml()
        {
            var token = new UAKerberosToken(true, new NetworkCredential("operator", "secret", "plant"));
            UAKerberosToken readBack = XmlRoundTrip(token);
            Assert.Equal("operator", readBack.NetworkCredential.UserName);
            Assert.Equal("plant", readBack.NetworkCredential.Domain);
        }
    }
}
