using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Net.Http;

namespace HTTPServer
{
    public class WebServer
    {
        private SimpleHttpListener _listener;
        private const int PORT_MIN = 56780;
        private const int PORT_MAX = 56790;
        private const int PORT_WELLKNOWN = 443;
        /// <summary>
        /// Starts at PORT_MIN so PREFIX and URL have a value before Start; StartListener overwrites
        /// it with the port it tries.
        /// </summary>
        private int _port = PORT_MIN;
        /// <summary>
        /// Builds a new list on each read: the eleven ports 56780 through 56790 in ascending order,
        /// then 443 last, which is the order StartListener tries them in.
        /// </summary>
        private List<int> AvailablePorts
        {
            get
            {
                var ret = new List<int>();

                for (int port = PORT_MIN; port <= PORT_MAX; port++)
                {
                    ret.Add(port);
                }
                ret.Add(PORT_WELLKNOWN);

                return ret;
            }
        }

        private Certificate _certificate;
        /// <summary>
        /// Set only after Certificate.Add returns, so Stop deletes a binding only when Start
        /// created one.
        /// </summary>
        private bool _bindingAdded;
        private string _ipAddress;
        private string _fileName;
        /// <summary>
        /// Filled on the first Start and reused afterwards, so later changes to the file on disk
        /// are not served by this instance.
        /// </summary>
        private byte[] _binary;

        public WebServer(string ipAddress, string fileName, Certificate certificate = null)
        {
            _ipAddress = ipAddress;
            _fileName = fileName;
            _certificate = certificate;

            _listener = new SimpleHttpListener()
            {
                OnReceivedRequest = OnReceivedRequest,
            };
        }

        public string PREFIX
        {
            get { return string.Format("{0}://+:{1}/", _certificate == null ? "http" : "https", _port); }
        }

        public string URL
        {
            get
            {
                var fileName = Path.GetFileName(_fileName);
                if (fileName != null)
                {
                    return string.Format("{0}://{1}:{2}/{3}", _certificate == null ? "http" : "https", _ipAddress, _port, fileName);
                }

                return "";
            }
        }

        /// <summary>
        /// URL のホストを指定したアドレスにしたもの
        /// </summary>
        public string GetURL(string ipAddress)
        {
            var fileName = Path.GetFileName(_fileName);
            return string.Format("{0}://{1}:{2}/{3}", _certificate == null ? "http" : "https", ipAddress, _port, fileName);
        }

        public void Start()
        {
            try
            {
                if (_binary == null)
                {
                    _binary = File.ReadAllBytes(_fileName);
                }

                if (_listener != null)
                {
                    StartListener();
                }

                if (_certificate != null)
                {
                    _certificate.Add("0.0.0.0", _port);
                    _bindingAdded = true;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                // Undoes whatever part of Start already succeeded, then rethrows to the caller.
                Stop();
                throw;
            }
        }

        public void Stop()
        {
            try
            {
                if (_listener != null)
                {
                    _listener.Stop();
                }

                if (_certificate != null && _bindingAdded)
                {
                    // Cleared before Delete, so if Delete throws, a later Stop does not try the
                    // delete again.
                    _bindingAdded = false;
                    _certificate.Delete("0.0.0.0", _port);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        private void StartListener()
        {
            foreach (var port in AvailablePorts)
            {
                try
                {
                    // Set before Start because PREFIX reads it; e.g. if 56780 is taken, the
                    // HttpListenerException moves on to 56781, and only a failure on 443, the last
                    // entry, is rethrown.
                    _port = port;
                    _listener.Start(PREFIX);
                    break;
                }
                catch (System.Net.HttpListenerException)
                {
                    if (port == PORT_WELLKNOWN) { throw; }
                    else { continue; }
                }
            }
        }

        private bool CanAccept(HttpMethod expected, string requested)
        {
            return string.Equals(expected.Method, requested, StringComparison.CurrentCultureIgnoreCase);
        }

        private void OnReceivedRequest(HttpListenerRequest request, HttpListenerResponse response)
        {
            var url = request.Url.AbsolutePath;
            Console.WriteLine("Request: {0}", url);

            Console.WriteLine("Remote end point: {0}", request.RemoteEndPoint.ToString());

            if (!CanAccept(HttpMethod.Get, request.HttpMethod))
            {
                Console.WriteLine("ERROR! Bad Request.");
                response.StatusCode = (int)System.Net.HttpStatusCode.BadRequest;
                response.Close();
                return;
            }

            // Checked on disk, even though the body sent is the copy cached in _binary.
            if (!File.Exists(_fileName))
            {
                Console.WriteLine("ERROR! {0} does not exist.", _fileName);
                response.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
                response.Close();
                return;
            }

            // AbsolutePath begins with '/', which Substring(1) drops; e.g. for _fileName
            // C:\data\app.apk only the path /app.apk matches.
            if (url.Substring(1) != Path.GetFileName(_fileName))
            {
                Console.WriteLine("ERROR! Incorrect URI.");
                response.StatusCode = (int)System.Net.HttpStatusCode.NotFound;
                response.Close();
                return;
            }

            url = _fileName;

            response.ContentType = MimeHelper.GetMimeType(url);
            response.ContentLength64 = _binary.Length;
            try
            {
                // Writes chunks of at most BUFFER_SIZE (1048576 bytes), e.g. a 2.5 MiB file goes
                // out as 1, 1 and 0.5 MiB writes; the do-while runs once even for an empty file,
                // writing zero bytes.
                int pos = 0;
                do
                {
                    var size = _binary.Length - pos;
                    size = BUFFER_SIZE < size ? BUFFER_SIZE : size;
                    response.OutputStream.Write(_binary, pos, size);
                    pos += size;
                }
                while (pos < _binary.Length);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                response.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
            }
            finally
            {
                response.OutputStream.Close();
            }
            response.Close();
        }

        private const int BUFFER_SIZE = 1048576;
    }
}
