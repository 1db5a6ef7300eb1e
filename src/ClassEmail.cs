/*
 * Invio di una e-mail HTML con il client SMTP del framework.
 */
using System;
using System.Net;
using System.Net.Mail;

namespace IPviaEmail
{
    static internal class ClassEmail
    {
        /// <summary>
        /// Spedisce il messaggio ai destinatari separati da virgola; restituisce "Send email OK." o il
        /// testo dell'errore.
        /// </summary>
        public static string Email(string sMessaggio, string sOggetto, string sDestinatario, string sMittente,
            string sPassword, string sServer, bool blSSL, int iPorta)
        {
            try
            {
                using (MailMessage mail = new MailMessage())
                using (SmtpClient smtp = new SmtpClient(sServer, iPorta))
                {
                    mail.From = new MailAddress(sMittente);
                    mail.To.Add(sDestinatario);
                    mail.Subject = sOggetto;
                    mail.Body = sMessaggio;
                    mail.IsBodyHtml = true;
                    smtp.EnableSsl = blSSL;
                    smtp.Credentials = new NetworkCredential(sMittente, sPassword);
                    smtp.Send(mail);
                }
                return "Send email OK.";
            }
            catch (Exception ex)
            {
                return ex.Message + (ex.InnerException != null ? " " + ex.InnerException.Message : "");
            }
        }
    }
}
