/*
 * Builds MIME messages with MimeKit and sends them over SMTP with MailKit. Receipt, report and
 * e-invoice messages each put a plain text part first, then Base64 attachments from
 * caller-supplied streams, in a multipart/mixed body. Their send paths connect with the server
 * address, port and credentials read from the system settings on every call. SendMessage is the
 * blocking path; SendMessageAsync is the awaitable one and reports each stage through an optional
 * callback. The test and support messages open their own SMTP clients, and the test one uses
 * server details passed in by the caller.
 */
using MailKit.Net.Smtp;
using MimeKit;
using NLog;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System;
using System.IO;
using System.Net.Security;
using System.Threading.Tasks;


namespace Galtefen.JSMS.Business.Services.EMail;

public class EMailService
{
    private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
    /// <summary>
    /// Settings source for sender addresses, subjects, body texts, the receipt attachment name and
    /// the SMTP connection values, all read by key at the moment a message is built or sent.
    /// </summary>
    private ISettingsCoordinator _settings;

    public EMailService(ISettingsCoordinator settings)
    {
        this._settings = settings;
    }

    /// <summary>
    /// Builds the receipt e-mail around a PDF held in mem. The recipient string serves as both
    /// display name and address, and the sender setting is likewise used for both. mem becomes the
    /// attachment content, so keep it open until the send has finished.
    /// </summary>
    private MimeMessage GetMessageForReceipt(Stream mem, String to)
    {
        // Create the message
        var message = new MimeMessage();
        message.To.Add(new MailboxAddress(to, to));
        message.From.Add(new MailboxAddress(_settings.system["system.receipt.email.from"], _settings.system["system.receipt.email.from"]));
        message.Subject = _settings.system["system.receipt.email.subject"];

        var attachment = new MimePart("application", "pdf")
        {
            Content = new MimeContent(mem),
            ContentDisposition = new ContentDisposition(ContentDisposition.Attachment),
            ContentTransferEncoding = ContentEncoding.Base64,
            FileName = _settings.system["system.receipt.email.attachmentfilename"]
        };

        var txt = new TextPart("plain")
        {
            Text = _settings.system["system.receipt.email.text"]
        };

        var multiPartTester = new Multipart("mixed");
        multiPartTester.Add(txt);
        multiPartTester.Add(attachment);

        message.Body = multiPartTester;
        return message;
    }

    /// <summary>
    /// Blocking send: builds the receipt and hands it to SendMessage, so SMTP failures reach the
    /// caller as exceptions.
    /// </summary>
    public void SendMessageForReceipt(Stream mem, String to)
    {
        SendMessage(GetMessageForReceipt(mem, to));
    }
    
    /// <summary>
    /// Reports Generating Message and then passes the same callback to SendMessageAsync. A caller
    /// with a callback sees five stages in order: generating, connecting, authenticating, sending,
    /// disconnecting. A null callback just skips the reports.
    /// </summary>
    public async Task SendMessageForReceiptAsync(Stream mem, String to, Action<string> progressCallback)
    {
        if (progressCallback != null) progressCallback("Generating Message");
        var message = this.GetMessageForReceipt(mem, to);
        await SendMessageAsync(message, progressCallback);
    }

    /// <summary>
    /// Sends a fixed text-and-HTML message using the server, port and credentials given as
    /// arguments instead of the stored SMTP settings. It reports the same four stages as
    /// SendMessageAsync, and any connect, login or send failure comes out of the awaited task.
    /// </summary>
    public async Task SendTestMessage(string to, Action<string> progressCallback, string smtpServer, int smtpPort, string smtpUser, string smtpPassword)
    {
        // Create the message
        var message = new MimeMessage();
        message.To.Add(new MailboxAddress(to, to));
        message.From.Add(new MailboxAddress("test charm server", "test@mail-server.example"));
        message.Subject = "This is a test message from charm";

        var txt = new TextPart("plain")
        {
            Text = "This is your test message."
        };

        var html = new TextPart("html")
        {
            Text = "This is your <b>test</b> message."
        };

        var multiPartTester = new Multipart("mixed");
        multiPartTester.Add(txt);
        multiPartTester.Add(html);

        message.Body = multiPartTester;

        // The using block disposes the client even when a step throws; DisconnectAsync(true) is
        // reached only after a successful send.
        using (var smtpClient = new SmtpClient())
        {
            if (progressCallback != null) progressCallback("Connecting to SMTP Server");
            await smtpClient.ConnectAsync(smtpServer, smtpPort);
            if (progressCallback != null) progressCallback("Authenticating");
            await smtpClient.AuthenticateAsync(smtpUser, smtpPassword);
            if (progressCallback != null) progressCallback("Sending message");
            await smtpClient.SendAsync(message);
            if (progressCallback != null) progressCallback("Disconnecting");
            await smtpClient.DisconnectAsync(true);
        }
    }

    /// <summary>
    /// Mails a report as PDF and XLSX attachments with the fixed names Report.pdf and Report.xlsx,
    /// then sends it at once through the blocking SendMessage.
    /// </summary>
    public void SendMessageForReport(Stream reportPdfStream, Stream reportXlsxStream, String to, String subject)
    {
        _logger.Trace("Setting up e-mail for report to {0}", to);

        // Create the message
        var message = new MimeMessage();
        message.To.Add(new MailboxAddress(to, to));
        // The sender address is the stored API key with the fixed domain appended; a key abc123
        // gives abc123@mail-server.example, shown under the name Charm Servers.
        message.From.Add(new MailboxAddress("Charm Servers", _settings.system[SettingKeys.skCharmAPIKey] + "@mail-server.example"));
        message.Subject = subject;

        var attachmentPdf = new MimePart("application", "pdf")
        {
            Content = new MimeContent(reportPdfStream),
            ContentDisposition = new ContentDisposition(ContentDisposition.Attachment),
            ContentTransferEncoding = ContentEncoding.Base64,
            FileName = "Report.pdf"
        };

        // The xlsx part uses the registered spreadsheetml content type.
        var attachmentXlsx = new MimePart("application", "vnd.openxmlformats-officedocument.spreadsheetml.sheet")
        {
            Content = new MimeContent(reportXlsxStream),
            ContentDisposition = new ContentDisposition(ContentDisposition.Attachment),
            ContentTransferEncoding = ContentEncoding.Base64,
            FileName = "Report.xlsx"
        };

        var txt = new TextPart("plain")
        {
            Text = "Report is attached.\r\n\r\n"
        };

        var multiPartTester = new Multipart("mixed");
        multiPartTester.Add(txt);
        multiPartTester.Add(attachmentPdf);
        multiPartTester.Add(attachmentXlsx);

        message.Body = multiPartTester;

        // send it!
        this.SendMessage(message);
    }

    /// <summary>
    /// Shared blocking send used by the receipt, report and e-invoice paths. The port is read
    /// through getSettingAsInt, the other values as strings. The steps run connect, authenticate,
    /// send, since each needs the one before. Disposing the client at the end of the using block
    /// releases the connection.
    /// </summary>
    public void SendMessage(MimeMessage message)
    {
        // connect
        string server = this._settings.system["system.smtp.server.address"];
        int serverPort = this._settings.system.getSettingAsInt("system.smtp.server.port");
        string serverUser = this._settings.system["system.smtp.server.user"];
        string serverPass = this._settings.system["system.smtp.server.password"];

        using (var smtpClient = new SmtpClient())
        {
            smtpClient.Connect(server, serverPort);
            smtpClient.Authenticate(serverUser, serverPass);
            smtpClient.Send(message);
        }
    }

    /// <summary>
    /// Sends a plain-text notice with the given subject and text from a fixed sender to a fixed
    /// support mailbox, using the stored SMTP settings; progress goes to the console rather than to
    /// a callback.
    /// </summary>
    public async Task SendEcomSurMessage(string subject, string text)
    {
        // connect
        string server = this._settings.system["system.smtp.server.address"];
        int serverPort = this._settings.system.getSettingAsInt("system.smtp.server.port");
        string smtpUser = this._settings.system["system.smtp.server.user"];
        string smtpPassword = this._settings.system["system.smtp.server.password"];

        using (var client = new SmtpClient())
        {
            var message = new MimeMessage();
            message.Subject = subject;
            message.From.Add(new MailboxAddress("Ecom Sur Imprt", "ecomsur_import@mail-server.example"));
            message.To.Add(new MailboxAddress("support@support-desk.example", "support@support-desk.example"));

            Multipart mp = new Multipart("mixed");
            var t1 = new TextPart("plain")
            {
                Text = text
            };

            mp.Add(t1);

            message.Body = mp;

            Console.WriteLine("Connecting");
            await client.ConnectAsync(server, serverPort);
            Console.WriteLine("Authenticating");
            await client.AuthenticateAsync(smtpUser, smtpPassword);
            Console.WriteLine("Sending");
            await client.SendAsync(message);
            Console.WriteLine("Disconnecting");
            await client.DisconnectAsync(true);
        }
    }

    /// <summary>
    /// Awaitable counterpart of SendMessage with the same settings and the same order of steps.
    /// Each step is announced before it runs, so the last message a callback saw before a failure
    /// names the step that failed.
    /// </summary>
    public async Task SendMessageAsync(MimeMessage message, Action<string> progressCallback)
    {
        // connect
        string server = this._settings.system["system.smtp.server.address"];
        int serverPort = this._settings.system.getSettingAsInt("system.smtp.server.port");
        string smtpUser = this._settings.system["system.smtp.server.user"];
        string smtpPassword = this._settings.system["system.smtp.server.password"];

        using (var smtpClient = new SmtpClient())
        {
            if (progressCallback != null) progressCallback("Connecting to SMTP Server");
            await smtpClient.ConnectAsync(server, serverPort);
            if (progressCallback != null) progressCallback("Authenticating");
            await smtpClient.AuthenticateAsync(smtpUser, smtpPassword);
            if (progressCallback != null) progressCallback("Sending message");
            await smtpClient.SendAsync(message);
            if (progressCallback != null) progressCallback("Disconnecting");
            await smtpClient.DisconnectAsync(true);
        }
    }

    #region E-Invoice

    /// <summary>
    /// Builds an e-invoice carrying a PDF and an XML attachment that share one base name, so
    /// FileName F001 gives F001.pdf and F001.xml. The sender is shown as Store with the receipt
    /// sender address, and the subject and body text come from the fiscal interface settings.
    /// </summary>
    private MimeMessage GetMessageForEInvoice(Stream memPDF, Stream memXML, String to, string FileName)
    {
        // Create the message
        var message = new MimeMessage();
        message.To.Add(new MailboxAddress(to, to));
        message.From.Add(new MailboxAddress("Store", _settings.system["system.receipt.email.from"]));
        message.Subject = _settings.system[SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisTituloCorreo];

        var attachmentPdf = new MimePart("application", "pdf")
        {
            Content = new MimeContent(memPDF),
            ContentDisposition = new ContentDisposition(ContentDisposition.Attachment),
            ContentTransferEncoding = ContentEncoding.Base64,
            FileName = FileName + ".pdf"
        };

        var attachmentXML = new MimePart("application", "xml")
        {
            Content = new MimeContent(memXML),
            ContentDisposition = new ContentDisposition(ContentDisposition.Attachment),
            ContentTransferEncoding = ContentEncoding.Base64,
            FileName = FileName + ".xml"
        };

        var txt = new TextPart("plain")
        {
            Text = _settings.system[SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisMensajeCorreo]
        };

        var multiPartTester = new Multipart("mixed");
        multiPartTester.Add(txt);
        multiPartTester.Add(attachmentPdf);
        multiPartTester.Add(attachmentXML);

        message.Body = multiPartTester;
        return message;
    }

    /// <summary>
    /// Sends through the blocking SendMessage, so errors propagate to the caller.
    /// </summary>
    public void SendMessageForEInvoice(Stream memPDF, Stream memXML, String to, string FileName)
    {
        SendMessage(GetMessageForEInvoice(memPDF, memXML, to, FileName));
    }

    #endregion
}
