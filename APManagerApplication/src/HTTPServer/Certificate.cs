/*
 * Installs a certificate embedded as a manifest resource of the executing assembly into the local
 * machine's personal store, then binds it to an IP address and port for SSL by running netsh;
 * Delete removes such a binding. Add reads the resource bytes and loads them with machine-key,
 * exportable and persisted-key flags. It adds the certificate to the store only when the store
 * does not already contain it. It then passes netsh the certificate hash as hex without dashes,
 * plus the assembly's Guid attribute as the appid. Both methods start netsh hidden and do not wait
 * for it to exit.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace HTTPServer
{
    public class Certificate
    {
        /// <summary>
        /// Name of the manifest resource holding the certificate data; it is read again on every
        /// Add call.
        /// </summary>
        private string _resource;

        public Certificate(string resource)
        {
            _resource = resource;
        }

        public void Add(string ipAddress, int port)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();

            byte[] data;
            using (Stream stream = assembly.GetManifestResourceStream(_resource))
            {
                using (BinaryReader reader = new BinaryReader(stream))
                {
                    int length = (int)stream.Length;
                    data = new byte[length];
                    reader.Read(data, 0, length);
                }
            }

            X509Certificate2 cert = new X509Certificate2(
                data, 
                "" , 
                X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet
                );
            X509Store store = new X509Store(StoreName.My, StoreLocation.LocalMachine);

            store.Open(OpenFlags.ReadWrite);
            if (!store.Certificates.Contains(cert))
            {
                store.Add(cert);
            }
            store.Close();

            // The assembly must carry a GuidAttribute, otherwise data2 is null and reading Value
            // throws. The doubled braces in the format string put literal braces around this
            // value.
            var data2 = (GuidAttribute)Attribute.GetCustomAttribute(assembly, typeof(GuidAttribute));
            string     appId = data2.Value;
            {
                ProcessStartInfo info = new ProcessStartInfo();
                info.FileName = "netsh";
                info.Arguments = string.Format("http add sslcert ipport={0}:{1} certhash={2} appid={{{3}}}"
                    , ipAddress, port
                    , BitConverter.ToString(cert.GetCertHash()).Replace("-", "")
                    , appId
                    );
                info.CreateNoWindow = true;
                info.UseShellExecute = false;
                Process.Start(info);
            }
        }

        public void Delete(string ipAddress, int port)
        {
            ProcessStartInfo info = new ProcessStartInfo();
            info.FileName = "netsh";
            info.Arguments = string.Format("http delete sslcert ipport={0}:{1}"
                , ipAddress, port
                );
            info.CreateNoWindow = true;
            info.UseShellExecute = false;
            Process.Start(info);
        }
    }
}
