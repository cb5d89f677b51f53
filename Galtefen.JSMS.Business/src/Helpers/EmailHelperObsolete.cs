/*
 * Builds invoice and receipt e-mails and sends notifications over SMTP, reading server details,
 * addresses and HTML templates from system settings. Each of the three notification methods
 * follows the same path: it picks a template setting, lets processOrderTemplate fill the
 * template's #TOKEN# placeholders from the invoice and expand the product rows with inline images,
 * sets sender, recipients and subject, then sends through a client from getSmtpClient and disposes
 * both. getMessageForReceipt only builds a message with a PDF attachment and leaves sending to the
 * caller.
 */
using NLog;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Text;

namespace Galtefen.JSMS.Business.Helpers
{
    public class EmailHelperObsolete
    {
        static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Get a SmtpClient configured from System Settings
        /// </summary>
        /// <param name="settings"></param>
        /// <returns></returns>
        public static SmtpClient getSmtpClient(ISettingsCoordinator settings)
        {
            // Settings are read on each call rather than kept in this class.
            string smtpServer = settings.system["system.smtp.server.address"];
            int smtpPort = settings.system.getSettingAsInt("system.smtp.server.port", 0);
            string smtpUser = settings.system["system.smtp.server.user"];
            string smtpPassword = settings.system["system.smtp.server.password"];
            // Only the text "true", in any letter case, turns SSL on; any other value leaves it
            // off.
            bool smtpSSL = settings.system["system.smtp.server.ssl"].ToLower() == "true";

            return getSmtpClient(smtpServer, smtpPort, smtpUser, smtpPassword, smtpSSL);
        }



        /// <summary>
        /// Get a SmtpClient defined by parameters.
        /// </summary>
        /// <param name="smtpServer"></param>
        /// <param name="smtpPort"></param>
        /// <param name="smtpUser"></param>
        /// <param name="smtpPassword"></param>
        /// <param name="smtpSSL"></param>
        /// <returns></returns>
        public static SmtpClient getSmtpClient(string smtpServer, int smtpPort, string smtpUser, string smtpPassword, bool smtpSSL)
        {
            SmtpClient smtp = new SmtpClient(smtpServer, smtpPort);


            // Credentials are set only when a user name is given; a blank user leaves the client
            // with its default credential settings.
            if (!string.IsNullOrWhiteSpace(smtpUser))
            {
                _logger.Trace("SMTP USer defined: {0}, setting credentials", smtpUser);
                smtp.UseDefaultCredentials = false;
                smtp.Credentials = new System.Net.NetworkCredential(smtpUser, smtpPassword);
            }
            smtp.EnableSsl = smtpSSL;

            return smtp;
        }



        /// <summary>
        /// Create a MailMessage, configured from System settings, that is ready to send with a receipt (PDF) as an attachment.
        /// </summary>
        /// <param name="mem"></param>
        /// <param name="settings"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        public static MailMessage getMessageForReceipt(System.IO.MemoryStream mem, ISettingsCoordinator settings, string to)
        {
            _logger.Trace("Setting up e-mail for receipt to {0}", to);
            // The attachment takes its file name from settings and is always labelled
            // application/pdf, whatever the stream holds.
            var data = new System.Net.Mail.Attachment(mem, settings.system["system.receipt.email.attachmentfilename"], "application/pdf");

            // MailAddress throws for an empty or badly formed address, so a bad From setting or
            // recipient fails here before anything is sent.
            MailMessage message = new MailMessage()
            {
                Attachments = { data },
                From = new MailAddress(settings.system["system.receipt.email.from"]),
                To = { new MailAddress(to) },
                Subject = settings.system["system.receipt.email.subject"],
                Body = settings.system["system.receipt.email.text"],
            };

            return message;
        }

        public static void shippingNotification(AppSession session, Galtefen.JSMS.Business.Model.Invoice webOrder)
        {

            var emailsto = session.settings.system["system.email.ordersto"];
            var prefix = session.settings.system["system.email.orderprefix"];

            // An invoice without a carrier gets empty carrier text in the template.
            string shipby = "";
            if (webOrder.shippingCarrier != null)
                shipby = webOrder.shippingCarrier.description;

            MailMessage message = processOrderTemplate(webOrder,
            session.settings.system["system.receipt.shippingnotification"],
            shipby,
            webOrder.trackingNumber);

            message.From = new MailAddress(session.settings.system["system.receipt.email.from"]);
            // With no customer no To address is added, so the message reaches only the Bcc
            // address; a customer without an e-mail address is sent to the fixed orders address
            // instead.
            if (webOrder.customer != null)
            {
                if (webOrder.customer.email != null)
                    message.To.Add(new MailAddress(webOrder.customer.email));
                else
                    message.To.Add(new MailAddress("orders@retailstore.example"));
            }

            // The orders address gets a blind copy of every shipping notification.
            message.Bcc.Add(new MailAddress("orders@retailstore.example"));

            message.Subject = "Your Harbor Gems Order Shipping Notification";

            // Both the message and the client are disposed after Send, also when Send throws, and
            // the exception then reaches the caller.
            using (message)
            using (var smtp = EmailHelperObsolete.getSmtpClient(session.settings))
            {
                smtp.Send(message);
            }


        }


        /// <summary>
        /// Builds the HTML body of an order e-mail from a template by plain text replacement,
        /// returning a MailMessage whose only content is the HTML alternate view; the caller adds
        /// addresses and subject.
        /// </summary>
        public static MailMessage processOrderTemplate(Galtefen.JSMS.Business.Model.Invoice order, string template, string shipby, string track)
        {
            AlternateView htmlView;

            MailMessage retMail = new MailMessage();
            // Images for the product rows collect here and are attached to the HTML view once the
            // text is final.
            List<LinkedResource> resources = new List<LinkedResource>();

            var t = template;
            t = t.Replace("#ORDER_NUMBER#", order.invoiceNumber);

            t = t.Replace("#SHIP_CARRIER#", shipby);
            t = t.Replace("#TRACKING_NUMBER#", track);

            // The customer, the billing address and its city and state must be non-null, or a
            // NullReferenceException is thrown here.
            t = t.Replace("#BILLING_NAME#", order.customer.fullName);
            t = t.Replace("#BILLING_ADDRESS1#", order.billingAddress.address1);
            t = t.Replace("#BILLING_ADDRESS2#", order.billingAddress.address2);
            // The third line is the city name, a comma with no space, the state code, a space and
            // the zip code.
            t = t.Replace("#BILLING_ADDRESS3#", String.Format("{0},{1} {2}", order.billingAddress.city.name, order.billingAddress.state.code, order.billingAddress.zipCode));
            t = t.Replace("#BILLING_PHONE#", order.billingAddress.phoneNumber);

            // Without a shipping address the shipping placeholders remain in the text unchanged,
            // as does #SHIPPING_NAME# when only the name is missing.
            if (order.shippingAddress != null)
            {
                if (order.shippingAddress.name != null)
                    t = t.Replace("#SHIPPING_NAME#", order.shippingAddress.name);
                t = t.Replace("#SHIPPING_ADDRESS1#", order.shippingAddress.address1);
                t = t.Replace("#SHIPPING_ADDRESS2#", order.shippingAddress.address2);
                t = t.Replace("#SHIPPING_ADDRESS3#", String.Format("{0},{1} {2}", order.shippingAddress.city.name, order.shippingAddress.state.code, order.shippingAddress.zipCode));
                t = t.Replace("#SHIPPING_PHONE#", order.shippingAddress.phoneNumber);
            }

            // Only the first payment fills the card placeholders; with no payments they remain in
            // the text.
            if (order.payments.Count != 0)
            {
                t = t.Replace("#CARDTYPE#", CreditCardHelper.getCreditCardTypeDescription(order.payments[0].creditCardType));
                t = t.Replace("#CARDNUM#", String.Format("xxxxxxxxxxxxxxxx", order.payments[0].ccpCreditCardNumberOnlyLast4digits));
                t = t.Replace("#EXPDATE#", String.Format("{0}/{1}", order.payments[0].ccpCreditCardExpMonth, order.payments[0].ccpCreditCardExpYear));
                t = t.Replace("#SECCODE#", "xxx");
            }

            // The "c2" format uses the current thread culture's currency symbol and separators, so
            // the output depends on that culture.
            t = t.Replace("#SUBTOTAL#", order.subTotal.ToString("c2"));
            t = t.Replace("#TAXES#", order.tax.ToString("c2"));
            if (order.shippingMethod != null)
            {
                t = t.Replace("#SHIPPINGDESC#", order.shippingMethod.description);
            }
            // #SHIPPING# does not occur inside #SHIPPINGDESC#, so the two replacements do not
            // interfere.
            t = t.Replace("#SHIPPING#", order.shippingAmount.ToString("c2"));

            t = t.Replace("#TOTAL#", order.total.ToString("c2"));

            // Both markers must be present, the start marker first. The start marker is 15
            // characters and the end marker 13, so with loc1 = 100 and loc2 = 140 the row template
            // is the 25 characters from 115, and Remove deletes 140 - 102 = 38 characters from
            // 115, the row plus the end marker, leaving the start marker to be replaced by the
            // built rows.
            int loc1 = t.IndexOf("#PRODROW_START#"), loc2 = t.IndexOf("#PRODROW_END#");
            string repeatRow = t.Substring(loc1 + 15, loc2 - (loc1 + 15));
            t = t.Remove(loc1 + 15, loc2 - (loc1 + 2));
            string newRows = "";
            // Each invoice detail yields one copy of the row template with its own values; rows
            // are joined in detail order.
            foreach (var detail in order.details)
            {
                var row = repeatRow;
                if (row.Contains("#PRODUCT_IMAGE#"))
                {
                    // The img tag points at content id "pr" plus the detail id, which matches the
                    // ContentId of the linked resource made below, so the image is shown from
                    // inside the message.
                    row = row.Replace("#PRODUCT_IMAGE#", string.Format("<img width=72 height=72 alt=\"\" hspace=0 src=\"cid:pr{0}\" align=baseline border=0 >", detail.id));
                    // Takes the first product image whose type id is 1; the tag above is inserted
                    // even when no such image or image data exists, and then no resource is
                    // attached.
                    var productImage = detail.product.productImages
                        .Where(pri => pri.type.id == 1)
                        .FirstOrDefault();
                    if (productImage != null)
                    {
                        if (productImage.image != null)
                        {
                            // Each image is re-encoded as JPEG into its own stream and rewound so
                            // the resource reads it from the start; the resource keeps using this
                            // stream, so it is not disposed here.
                            System.IO.MemoryStream s = new MemoryStream();
                            productImage.image.Save(s, System.Drawing.Imaging.ImageFormat.Jpeg);
                            s.Position = 0;

                            var rs = new LinkedResource(s, new ContentType("image/jpeg"));
                            rs.ContentId = string.Format("pr{0}", detail.id);
                            rs.TransferEncoding = TransferEncoding.Base64;

                            resources.Add(rs);
                        }
                    }
                }
                row = row.Replace("#PRODUCT_STYLENUMBER#", detail.product.styleNumber);
                row = row.Replace("#PRODUCT_TITLE#", detail.product.title);
                row = row.Replace("#PRODUCT_PRICE#", detail.price.ToString("c2"));
                row = row.Replace("#PRODUCT_QTY#", detail.qty.ToString());
                row = row.Replace("#PRODUCT_TOTAL#", detail.total.ToString("c2"));

                newRows = newRows + row;

            }
            // Replacing the remaining start marker puts all rows where the template's row block
            // stood; with no details the block simply disappears.
            t = t.Replace("#PRODROW_START#", newRows);


            htmlView = AlternateView.CreateAlternateViewFromString
                (t, Encoding.ASCII, "text/html");

            // The linked resources go on the same view as the HTML so its cid: references can
            // resolve.
            resources.ForEach(e => htmlView.LinkedResources.Add(e));

            retMail.AlternateViews.Add(htmlView);


            return retMail;
        }

        /// <summary>
        /// Same flow as shippingNotification, differing only in the template setting and subject
        /// used.
        /// </summary>
        internal static void shippingNotificationPreSelect(AppSession session, Invoice webOrder)
        {
            var emailsto = session.settings.system["system.email.ordersto"];
            var prefix = session.settings.system["system.email.orderprefix"];

            string shipby = "";
            if (webOrder.shippingCarrier != null)
                shipby = webOrder.shippingCarrier.description;

            // Uses the pre-select template setting; carrier and tracking number are still filled
            // in wherever that template contains their placeholders.
            MailMessage message = processOrderTemplate(webOrder,
            session.settings.system["system.receipt.shippingnotificationPRESELECT"],
            shipby,
            webOrder.trackingNumber);

            message.From = new MailAddress(session.settings.system["system.receipt.email.from"]);
            if (webOrder.customer != null)
            {
                if (webOrder.customer.email != null)
                    message.To.Add(new MailAddress(webOrder.customer.email));
                else
                    message.To.Add(new MailAddress("orders@retailstore.example"));
            }

            message.Bcc.Add(new MailAddress("orders@retailstore.example"));

            message.Subject = "Your Harbor Gems Order Preselect Trunk Show Notification";

            using (message)
            using (var smtp = EmailHelperObsolete.getSmtpClient(session.settings))
            {
                smtp.Send(message);
            }

        }

        /// <summary>
        /// Same flow as shippingNotification with the pickup template and subject; carrier and
        /// tracking number are filled in even for a pickup if the template asks for them.
        /// </summary>
        internal static void shippingPickupNotification(AppSession session, Invoice webOrder)
        {
            var emailsto = session.settings.system["system.email.ordersto"];
            var prefix = session.settings.system["system.email.orderprefix"];

            string shipby = "";
            if (webOrder.shippingCarrier != null)
                shipby = webOrder.shippingCarrier.description;

            MailMessage message = processOrderTemplate(webOrder,
            session.settings.system["system.receipt.pickupnotification"],
            shipby,
            webOrder.trackingNumber);

            message.From = new MailAddress(session.settings.system["system.receipt.email.from"]);
            if (webOrder.customer != null)
            {
                if (webOrder.customer.email != null)
                    message.To.Add(new MailAddress(webOrder.customer.email));
                else
                    message.To.Add(new MailAddress("orders@retailstore.example"));
            }

            message.Bcc.Add(new MailAddress("orders@retailstore.example"));

            message.Subject = "Your Harbor Gems Order Pickup Notification";

            using (message)
            using (var smtp = EmailHelperObsolete.getSmtpClient(session.settings))
            {
                smtp.Send(message);
            }

        }


    }
}
