/*
 * Sends one email over SMTP reporting which operating-system account is running the program, with
 * Main passing fixed addresses, server, subject and credentials to SendNotification.
 */
using System;
using System.Net.Mail;
using System.Net;

namespace LoginNotifier
{
    class Program
    {
        static void Main(string[] args)
        {
            string to   = "admin@localhost";
            string from = "notifier@localhost";
            string server = "localhost";
            string subject = "Login Notification";
            string username = "???";
            string password = "???";

            SendNotification(from, to, server, subject, username, password);
        }

        static void SendNotification(string from, string emailAddress, string server, 
                                     string subject, string user, string pass)
        {
            SmtpClient srv = new SmtpClient(server);
            srv.Credentials = new NetworkCredential(user, pass);
            // With SSL enabled, Send throws an SmtpException if the server cannot negotiate TLS.
            srv.EnableSsl = true;

            MailMessage msg = new MailMessage(from, emailAddress);
            msg.Subject = subject;
            // The body names the account running this process, not the SMTP user in the
            // credentials.
            msg.Body = "User Logged In: " + System.Environment.UserName;

            // Both objects are disposed after Send, even when Send throws.
            using (srv)
            using (msg)
                srv.Send(msg);
        }
    }
}
