using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace HTTPServer
{
    /// <summary>
    /// HttpListener で要求を受け付け、要求ごとに OnReceivedRequest を呼び出す簡易 HTTP サーバ
    /// </summary>
    public class SimpleHttpListener
    {
        private HttpListener listener;
        private Thread thread;

        /// <summary>
        /// 要求を受け付けたときに呼び出す処理。各要求はスレッドプールで並行して処理される
        /// </summary>
        public Action<HttpListenerRequest, HttpListenerResponse> OnReceivedRequest;

        /// <summary>
        /// 指定したプレフィックス(例: "http://+:56780/")で待ち受けを開始する。
        /// ポートが使えないときは HttpListenerException を投げ、待ち受けは残らない
        /// </summary>
        /// <param name="prefix">プレフィックス</param>
        public void Start(string prefix)
        {
            Stop();

            HttpListener httpListener = new HttpListener();
            httpListener.Prefixes.Add(prefix);
            try
            {
                httpListener.Start();
            }
            catch (SocketException e)
            {
                // Mono reports a port in use as a SocketException; WebServer moves on to the next
                // port only on HttpListenerException.
                httpListener.Close();
                throw new HttpListenerException(e.ErrorCode, e.Message);
            }
            catch (Exception)
            {
                httpListener.Close();
                throw;
            }

            listener = httpListener;
            thread = new Thread(() => receiveLoop(httpListener));
            thread.Name = "HTTP Listener Thread";
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 待ち受けを停止する。開始していないときは何もしない
        /// </summary>
        public void Stop()
        {
            if (listener != null)
            {
                // Close makes the pending GetContext throw, which ends the receive loop.
                listener.Close();
                listener = null;
            }
            if (thread != null)
            {
                thread.Join(1000);
                thread = null;
            }
        }

        private void receiveLoop(HttpListener httpListener)
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = httpListener.GetContext();
                }
                catch (Exception)
                {
                    // The listener was stopped.
                    return;
                }
                ThreadPool.QueueUserWorkItem(delegate { handleRequest(context); });
            }
        }

        private void handleRequest(HttpListenerContext context)
        {
            try
            {
                if (OnReceivedRequest != null)
                {
                    OnReceivedRequest(context.Request, context.Response);
                }
                else
                {
                    context.Response.StatusCode = (int)HttpStatusCode.NotFound;
                    context.Response.Close();
                }
            }
            catch (Exception e)
            {
                // An exception on a pool thread would end the program, so the connection is
                // dropped instead.
                Console.WriteLine(e.Message);
                try
                {
                    context.Response.Abort();
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
