// Part of the WebHost stand-in: the certificate it serves HTTPS under. The web site's tests link this file to make
// their client certificates.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Mono.Security.X509;

namespace WebHost
{
    public static class SelfSignedCertificate
    {
        /// <summary>
        /// A self-signed certificate whose subject's CN is the name, with its private key, valid from yesterday until
        /// notAfter. Mono writes the serial and each key parameter as its bytes stand, and its TLS layer refuses an
        /// integer written with a leading zero byte (or, for the serial, negative): the serial starts with 1 to 0x7F,
        /// and a key with such a parameter is made again.
        /// </summary>
        public static X509Certificate2 Make(string name, DateTime notAfter)
        {
            RSACryptoServiceProvider key;
            RSAParameters parameters;
            do
            {
                key = new RSACryptoServiceProvider(2048);
                parameters = key.ExportParameters(true);
            }
            while (new[] { parameters.D, parameters.DP, parameters.DQ, parameters.InverseQ, parameters.P, parameters.Q }.Any(value => value[0] == 0));

            byte[] serial = Guid.NewGuid().ToByteArray();
            serial[0] = (byte)((serial[0] % 0x7F) + 1);
            var builder = new X509CertificateBuilder(3)
            {
                SerialNumber = serial,
                IssuerName = "CN=" + name,
                SubjectName = "CN=" + name,
                NotBefore = DateTime.UtcNow.AddDays(-1),
                NotAfter = notAfter,
                SubjectPublicKey = key,
                Hash = "SHA256",
            };
            var pkcs12 = new PKCS12 { Password = "WebHost" };
            pkcs12.AddCertificate(new Mono.Security.X509.X509Certificate(builder.Sign(key)));
            pkcs12.AddPkcs8ShroudedKeyBag(key);
            return new X509Certificate2(pkcs12.GetBytes(), "WebHost");
        }
    }
}
