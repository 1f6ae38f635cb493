/*
 * Runs a TFTP server on a background thread. SetFileName stores the file and destination in static
 * fields of the library server. Start launches a thread that blocks in Run, and Stop shuts the
 * server down and then joins that thread.
 */
using System;
using System.Threading;
using TFTPServer;

namespace APManagerApplication
{
    /// <summary>
    /// 読み込み用
    /// </summary>
    public class TftpServer
    {
        /// <summary>
        /// tftpサーバ 
        /// </summary>
        private TFTPServer.TFTPServer tftp=new TFTPServer.TFTPServer();

        /// <summary>
        /// スレッド
        /// </summary>
        private Thread thread=null;

        /// <summary>
        /// tftpサーバ開始(使用前にIPの指定をしてください)
        /// </summary>
        public void Start()
        {            
            this.thread = new Thread(new ThreadStart(doTftpServer));
            this.thread.Name = "TFTP Server Thread";
            // As a background thread it does not keep the process alive while Run is still
            // blocking.
            this.thread.IsBackground = true;
            this.thread.Start();
        }

        /// <summary>
        /// tftpサーバ停止
        /// </summary>
        public void Stop()
        {
            if (this.thread != null)
            {
                // 受信待ちのソケットを閉じて Run を終わらせてから待つ
                if (this.tftp.isRunning)
                {
                    this.tftp.shutdown();
                }
                // Join waits until Run returns. The reference is then cleared, so a second Stop
                // only reaches GC.Collect.
                this.thread.Join();
                this.thread = null;
            }
            GC.Collect();
        }

        /// <summary>
        /// tftpサーバ実行
        /// </summary>
        private void doTftpServer()
        {
            tftp.Run();
        }

        /// <summary>
        /// 送信ファイル設定
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="remoteIpAddress">送信先</param>
        public void SetFileName(string fileName,string remoteIpAddress) 
        {
            // These are static fields, so the values are shared by every TftpServer instance in
            // the process.
            TFTPServer.TFTPServer.fileName = fileName;
            TFTPServer.TFTPServer.remoteIpAddress = remoteIpAddress;
        }

    }
}
