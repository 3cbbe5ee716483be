// Stand-in for the maker's ElveVoLib mail helper: sends the error log file by SMTP.
using System;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;

namespace ElveVoLib
{
    public class ElveVoMail
    {
        public enum Response { Done, InternetError, SmtpClientError, NoErrorLog }

        private readonly string _host, _user, _password;
        private readonly int _port;

        public ElveVoMail(string smtpHost = null, int port = 587, string user = "", string password = "")
        {
            _host = smtpHost;
            _port = port;
            _user = user ?? "";
            _password = password ?? "";
        }

        // Sends ElveVoMessages.LogFile to toEmail; answers InternetError when no mail server is
        // given (the program gives none) or it cannot be reached.
        public Response SendErrorLogsByEmail(string toEmail, string productName, string companyName)
        {
            if (string.IsNullOrEmpty(_host) || !CanReachServer()) return Response.InternetError;
            var log = ElveVoMessages.LogFile;
            if (!File.Exists(log)) return Response.NoErrorLog;
            try
            {
                var from = _user.Contains("@") ? _user : "noreply@" + _host;
                using var mail = new MailMessage(from, toEmail)
                {
                    Subject = $"{productName} error logs - {companyName}",
                    Body = $"Error logs of {productName} ({companyName}) from {Environment.MachineName}, {DateTime.Now:yyyy-MM-dd HH:mm}."
                };
                mail.Attachments.Add(new Attachment(new MemoryStream(File.ReadAllBytes(log)), Path.GetFileName(log)));
                using var smtp = new SmtpClient(_host, _port) { EnableSsl = true, Timeout = 30000 };
                if (_user != "") smtp.Credentials = new NetworkCredential(_user, _password);
                smtp.Send(mail);
                return Response.Done;
            }
            catch (SmtpException) { return Response.SmtpClientError; }
            catch (FormatException) { return Response.SmtpClientError; }
        }

        private bool CanReachServer()
        {
            try
            {
                using var tcp = new TcpClient();
                return tcp.ConnectAsync(_host, _port).Wait(5000) && tcp.Connected;
            }
            catch (Exception) { return false; }
        }
    }
}
