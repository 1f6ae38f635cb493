/*
 * Mails wait in a queue, and one thread takes them one at a time and hands each to an SMTP
 * delivery task that can run for at most MAIL_TIMEOUT before it is reported as failed. Add works
 * at any time, while Start and Stop control only the consuming thread. Each failure is reported
 * with the mail's Mac, so the receiver can tell which access point's mail was lost.
 */
using APManagerAuthentication;
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace APManagerApplication
{
    /// <summary>
    /// 通知メールの送信キュー。Add したメールをバックグラウンドのスレッドが SMTP で順に送り、
    /// 送れなかったメールは IMailSender.Timeout で知らせる。
    /// MailAuthIndex: 0 = 認証なし、1 = SMTP認証（ユーザー名とパスワード）、2 = SMTP認証 + SSL/TLS（STARTTLS）。
    /// MailTo: 複数の宛先は ',' で区切る。
    /// </summary>
    public class MailSender
    {
        private class Mail
        {
            public string Subject;
            public string Body;
            public Option.Parameter Parameter;
            public string Mac;
        }

        private readonly IMailSender notify;
        /// <summary>
        /// Nothing ever completes this collection, so shutdown relies only on the cancellation
        /// token, and mails still queued at Stop stay in it.
        /// </summary>
        private readonly BlockingCollection<Mail> queue = new BlockingCollection<Mail>();
        private CancellationTokenSource cancel;
        private Thread thread;

        public MailSender(IMailSender notify)
        {
            this.notify = notify;
        }

        /// <summary>
        /// 送信スレッドを開始する（Start 前に Add したメールもここから送る）
        /// </summary>
        public void Start()
        {
            if (this.thread != null)
            {
                return;
            }
            // A new token source on each Start lets the sender start again after Stop has
            // cancelled the previous one.
            this.cancel = new CancellationTokenSource();
            this.thread = new Thread(this.Run) { Name = "Mail Sender Thread", IsBackground = true };
            this.thread.Start();
        }

        /// <summary>
        /// 送信スレッドを止める。送信中のメールは MAIL_TIMEOUT まで待ち、残りのメールは送らない。
        /// </summary>
        public void Stop()
        {
            if (this.thread == null)
            {
                return;
            }
            this.cancel.Cancel();
            this.thread.Join(Const.MAIL_TIMEOUT);
            this.thread = null;
        }

        /// <summary>
        /// メールを送信キューに入れる
        /// </summary>
        public void Add(string subject, string body, Option.Parameter parameter, string mac)
        {
            this.queue.Add(new Mail { Subject = subject, Body = body, Parameter = parameter, Mac = mac });
        }

        private void Run()
        {
            CancellationToken token = this.cancel.Token;
            try
            {
                while (true)
                {
                    // Take blocks until a mail arrives or the token is cancelled; cancellation
                    // throws OperationCanceledException, which ends the loop quietly.
                    this.Send(this.queue.Take(token));
                }
            }
            catch (OperationCanceledException)
            {
            }
        }

        /// <summary>
        /// 1通を送る。Mono の SmtpClient は Timeout を待ちに使わないため、MAIL_TIMEOUT[ms] を過ぎたら
        /// 応答なしとして知らせ、次のメールへ進む。
        /// </summary>
        private void Send(Mail mail)
        {
            string error = null;
            try
            {
                // When Wait returns false, only the wait is given up; the Deliver task keeps
                // running in the background while the loop moves on.
                if (!Task.Run(() => Deliver(mail)).Wait(Const.MAIL_TIMEOUT))
                {
                    error = "メールサーバー " + mail.Parameter.MailServerAddress + ":" + mail.Parameter.MailServerPort + " が応答しません。";
                }
            }
            catch (AggregateException ex)
            {
                // Exceptions thrown inside Deliver arrive wrapped in AggregateException, so the
                // innermost cause's message is the one reported.
                error = ex.InnerException.GetBaseException().Message;
            }
            if (error != null)
            {
                this.notify.Timeout("「" + mail.Subject + "」を送信できませんでした。" + error, mail.Mac);
            }
        }

        private static void Deliver(Mail mail)
        {
            Option.Parameter p = mail.Parameter;
            using (var message = new MailMessage())
            using (var client = new SmtpClient(p.MailServerAddress, p.MailServerPort))
            {
                message.From = new MailAddress(p.MailFrom);
                // MailAddressCollection.Add(string) parses a comma-separated list, which is how
                // several recipients in MailTo are accepted.
                message.To.Add(p.MailTo);
                message.Subject = mail.Subject;
                message.Body = mail.Body;
                message.SubjectEncoding = Encoding.UTF8;
                message.BodyEncoding = Encoding.UTF8;

                client.Timeout = Const.MAIL_TIMEOUT;
                // Every nonzero index sends credentials, while only index 2 also turns on SSL
                // below.
                if (p.MailAuthIndex != 0)
                {
                    client.Credentials = new NetworkCredential(p.MailUserName, p.MailPassword);
                }
                client.EnableSsl = (p.MailAuthIndex == 2);
                client.Send(message);
            }
        }
    }
}
