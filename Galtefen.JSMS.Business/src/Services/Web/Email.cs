/*
 * Holds the parts of one email in settable properties and sends it with System.Net.Mail. The
 * constructors only fill sender, recipients, body and subject. Send copies those values, along
 * with the footer, the HTML flag and the attachment paths, into a MailMessage. It then hands the
 * message to an SmtpClient built with no arguments, so the host, port and credentials come from
 * the application's mail configuration.
 */
using MimeKit;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Net.Mail;

namespace Galtefen.JSMS.Business.Services.Web
{
    public class Email
    {
        public int EmailTypeId { get; set; }
        public string From { get; set; }
        public string To { get; set; }
        public string CC { get; set; }
        public string BCC { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public bool IsHtmlFormat { get; set; }
        public int Importance { get; set; }
        public string EMailHeader { get; set; }
        public string EMailFooter { get; set; }
        public string EMailContentType { get; set; }
        public string Footer { get; set; }
        public bool ShowFooter { get; set; }
        /// <summary>
        /// Each entry is a file path that is opened as an attachment when Send runs.
        /// </summary>
        public StringCollection Attachments { get; set; }

        /// <summary>
        /// Constructs the Email object
        /// </summary>
        /// <param name="from">sender</param>
        /// <param name="to">receiver</param>
        /// <param name="bcc">bcc</param>
		/// <param name="cc">cc</param>
        /// <param name="body">body</param>
        /// <param name="subject">subject</param>
		public Email(string from, string to, string bcc, string cc, string body, string subject)
        {
            From = from;
            To = to;
            BCC = bcc;
            CC = cc;
            Body = body;
            Subject = subject;
        }
        /// <summary>
        /// Constructs the Email object
        /// </summary>
        public Email() : this("sales@shop.example", "", "", "", "", "") { }
        /// <summary>
        /// Constructs the Email object
        /// </summary>
        /// <param name="from">sender</param>
        /// <param name="to">receiver</param>
        /// <param name="body">body</param>
        /// <param name="subject">subject</param>
        public Email(string from, string to, string body, string subject) : this(from, to, "", "", body, subject) { }

        /// <summary>
        /// Send the email
        /// </summary>
        public void Send()
        {
            // When any of From, To, Subject or Body is null, Send returns without sending and
            // without an error; empty strings pass this test.
            if (From != null && To != null && Subject != null && Body != null)
            {
                // Disposing the message also disposes its attachments, which releases the files
                // opened for them.
                using (MailMessage message = new MailMessage())
                {
                //If no From is declared, Default sales email is set
                if (From == null || From == "")
                {
					message.From = new MailAddress("sales@shop.example");
                } else
                {
                    message.From = new MailAddress(From);
                }
                // The whole To string goes to a single Add call, which accepts several addresses
                // separated by commas; CC and BCC are handled the same way.
                message.To.Add(To);
                if (!string.IsNullOrEmpty(CC)) { message.CC.Add(CC); }
                if (!string.IsNullOrEmpty(BCC)) { message.Bcc.Add(BCC); }
                message.Subject = Subject;
                message.Body = Body;
                // A null Footer passes the "" test but adds nothing, because concatenating null
                // leaves the body unchanged.
                if (ShowFooter && Footer != "")
                {
                    message.Body = message.Body + Footer;
                }
                // The flag applies to the body with the footer already appended, so the footer is
                // sent in the same format as the body.
                message.IsBodyHtml = IsHtmlFormat;
                if (Attachments != null)
                {
                    foreach (String attachment in Attachments)
                    {
                        message.Attachments.Add(new System.Net.Mail.Attachment(attachment));
                    }
                }
                // Built without arguments, so the server settings come from configuration; a
                // failed send throws out of Send.
                using (SmtpClient smtp = new SmtpClient())
                {
                    smtp.Send(message);
                }
                }
            }
        }
    }
}
