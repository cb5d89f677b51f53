/*
 * Builds and sends the shop's order e-mails over SMTP. An SMTP client is set up either from system
 * settings or from explicit values, and a receipt message wraps a PDF stream as an attachment. The
 * three notification senders follow one sequence: they pick a template setting and have
 * processOrderTemplate fill its #MARKER# placeholders and repeat the product-row section with
 * inline JPEG images. They then set the sender, recipients and subject, send synchronously, and
 * dispose both the message and the client.
 */
using DevExpress.Xpo;
using DotLiquid;
using NLog;
using Galtefen.Framework.Business;
using Galtefen.Framework.Business.Services.Settings;
using Galtefen.JSMS.Business.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Net.Mime;
using System.IO;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Diagnostics.SymbolStore;
using Galtefen.JSMS.Business.Helpers.Framework;

namespace Galtefen.JSMS.Business.Helpers
{
    public class EmailHelper
    {
        /// <summary>
        /// One logger shared by every static method; used only for trace output here.
        /// </summary>
        static NLog.Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Reads the five SMTP settings and passes them to the overload below; the SSL flag is true
        /// only when the setting equals "true", ignoring case.
        /// </summary>
        public static SmtpClient getSmtpClient(ISettingsCoordinator settings)
        {
            string smtpServer = settings.system["system.smtp.server.address"];
            int smtpPort = settings.system.getSettingAsInt("system.smtp.server.port", 0);
            string smtpUser = settings.system["system.smtp.server.user"];
            string smtpPassword = settings.system["system.smtp.server.password"];
            bool smtpSSL = settings.system["system.smtp.server.ssl"].ToLower() == "true" ? true : false;

            return EmailHelper.getSmtpClient(smtpServer, smtpPort, smtpUser, smtpPassword, smtpSSL);
        }

        /// <summary>
        /// Builds the receipt message without sending it. The caller supplies the PDF stream, sends
        /// the message, and disposes it; disposing the message also disposes the attachment and its
        /// stream.
        /// </summary>
        public static MailMessage getMessageForReceipt(MemoryStream mem, ISettingsCoordinator settings, string to)
        {
            _logger.Trace("Setting up e-mail for receipt to {0}", to);

            // The attachment reads from the stream's current position, so the caller must rewind
            // the stream before sending.
            Attachment attachment = new Attachment(mem, settings.system["system.receipt.email.attachmentfilename"], "application/pdf");

            MailMessage message = new MailMessage()
            {
                Attachments = { attachment },
                From = new System.Net.Mail.MailAddress(settings.system["system.receipt.email.from"]),
                To = { new System.Net.Mail.MailAddress(to) },
                Subject = settings.system["system.receipt.email.subject"],
                Body = settings.system["system.receipt.email.text"]
            };

            return message;
        }

        /// <summary>
        /// Creates a client for the given host and port; a blank or null user name leaves
        /// credentials unset, so the client connects with its defaults.
        /// </summary>
        public static SmtpClient getSmtpClient(string smtpServer, int smtpPort, string smtpUser, string smtpPassword, bool smtpSSL)
        {
            SmtpClient client = new SmtpClient(smtpServer, smtpPort);

            if (!String.IsNullOrWhiteSpace(smtpUser))
            {
                _logger.Trace("SMTP USer defined: {0}, setting credentials", smtpUser);
                // Default credentials are turned off before the explicit user and password are
                // assigned, so the named account is used.
                client.UseDefaultCredentials = false;
                client.Credentials = new System.Net.NetworkCredential(smtpUser, smtpPassword);
            }
            // SSL is applied whether or not credentials were set.
            client.EnableSsl = smtpSSL;

            return client;
        }

        /// <summary>
        /// Sends the shipping notice for one order; an SMTP failure in Send propagates to the
        /// caller.
        /// </summary>
        public static void shippingNotification(AppSession session, Invoice webOrder)
        {
            string orderEmail = session.settings.system["system.email.ordersto"];
            string orderPrefix = session.settings.system["system.email.orderprefix"];
            string description = "";
            // With no carrier, the carrier marker is filled with an empty string.
            if (webOrder.shippingCarrier != null)
            {
                description = webOrder.shippingCarrier.description;
            }

            // The template HTML comes from a system setting, and the tracking number fills
            // #TRACKING_NUMBER#.
            MailMessage message = processOrderTemplate(webOrder, session.settings.system["system.receipt.shippingnotification"], description, webOrder.trackingNumber);


            message.From = new System.Net.Mail.MailAddress(session.settings.system["system.receipt.email.from"]);
            // With no customer, no To address is added and the message goes only to the Bcc
            // address.
            if (webOrder.customer != null)
            {
                if (webOrder.customer.email != null)
                {
                    message.To.Add(new System.Net.Mail.MailAddress(webOrder.customer.email));

                }
                else
                {
                    message.To.Add(new System.Net.Mail.MailAddress("orders@shop.example"));
                }
            }


            // The Bcc address is added for every order, whether or not a customer address exists.
            message.Bcc.Add(new System.Net.Mail.MailAddress("orders@shop.example"));
            message.Subject = "Your Example Boutique Order Shipping Notification";

            // Disposing the message after sending also releases the image streams held as linked
            // resources.
            using (message)
            using (SmtpClient client = EmailHelper.getSmtpClient(session.settings))
            {
                client.Send(message);
            }

        }


        /// <summary>
        /// Returns a message whose only content is an HTML alternate view; it sets no From, To or
        /// Subject, so the caller must add them. The billing block dereferences the customer,
        /// billing address, city and state without checks, so any of them being null throws
        /// NullReferenceException. Markers whose block is skipped stay in the output as literal
        /// text.
        /// </summary>
        public static MailMessage processOrderTemplate(Invoice order, string template, string shipby, string track)
        {
            
             //HTML Email Generation 
            System.Net.Mail.MailMessage message = new MailMessage();
            // Images are collected here and attached only after the HTML view exists, because a
            // linked resource belongs to a view.
            List<LinkedResource> resources = new List<LinkedResource>();
                string readFile = template;
                // Each text value is HTML-encoded before insertion. A null value encodes to null,
                // and Replace with null removes the marker.
                readFile = readFile.Replace("#ORDER_NUMBER#", htmlText(order.invoiceNumber));
                readFile = readFile.Replace("#SHIP_CARRIER#", htmlText(shipby));
                readFile = readFile.Replace("#TRACKING_NUMBER#", htmlText(track));

                readFile = readFile.Replace("#BILLING_NAME#", htmlText(order.customer.fullName));
                readFile = readFile.Replace("#BILLING_ADDRESS1#", htmlText(order.billingAddress.address1));
                readFile = readFile.Replace("#BILLING_ADDRESS2#", htmlText(order.billingAddress.address2));
                // Joins city, state code and zip, for example "Springfield", "IL", "62701" becomes
                // "Springfield,IL 62701".
                readFile = readFile.Replace("#BILLING_ADDRESS3#", htmlText(string.Format("{0},{1} {2}", order.billingAddress.city.name, order.billingAddress.state.code, order.billingAddress.zipCode)));
                readFile = readFile.Replace("#BILLING_PHONE#", htmlText(order.billingAddress.phoneNumber));

                // Without a shipping address, all shipping markers are left unreplaced.
                if (order.shippingAddress != null)
                {
                    // Only a non-null name replaces #SHIPPING_NAME#.
                    if (order.shippingAddress.name != null)
                    {
                        readFile = readFile.Replace("#SHIPPING_NAME#", htmlText(order.shippingAddress.name));
                    }
                    readFile = readFile.Replace("#SHIPPING_ADDRESS1#", htmlText(order.shippingAddress.address1));
                    readFile = readFile.Replace("#SHIPPING_ADDRESS2#", htmlText(order.shippingAddress.address2));
                    readFile = readFile.Replace("#SHIPPING_ADDRESS3#", htmlText(string.Format("{0},{1} {2}", order.shippingAddress.city.name, order.shippingAddress.state.code, order.shippingAddress.zipCode)));
                    readFile = readFile.Replace("#SHIPPING_PHONE#", htmlText(order.shippingAddress.phoneNumber));
                }

                // Only the first payment fills the card fields.
                if (order.payments.Count > 0)
                {
                    readFile = readFile.Replace("#CARDTYPE#", htmlText(CreditCardHelper.getCreditCardTypeDescription(order.payments[0].creditCardType)));
                    readFile = readFile.Replace("#CARDNUM#", String.Format("xxxxxxxxxxxxxxxx", order.payments[0].ccpCreditCardNumberOnlyLast4digits));
                    readFile = readFile.Replace("#EXPDATE#", String.Format("{0}/{1}", order.payments[0].ccpCreditCardExpMonth, order.payments[0].ccpCreditCardExpYear));
                    // The security code is always a fixed mask.
                    readFile = readFile.Replace("#SECCODE#", "xxx");
                }

                // The "c2" format uses the current culture's currency with two decimals; 12.5
                // becomes "$12.50" under en-US.
                readFile = readFile.Replace("#SUBTOTAL#", order.subTotal.ToString("c2"));
                readFile = readFile.Replace("#TAXES#", order.tax.ToString("c2"));
                if (order.shippingMethod != null)
                {
                    readFile = readFile.Replace("#SHIPPINGDESC#", htmlText(order.shippingMethod.description));
                }
                readFile = readFile.Replace("#SHIPPING#", order.shippingAmount.ToString("c2"));
                readFile = readFile.Replace("#TOTAL#", order.total.ToString("c2"));


                // product rows
                int prodPos1 = readFile.IndexOf("#PRODROW_START#");
                int prodPos2 = readFile.IndexOf("#PRODROW_END#");
                // The marker "#PRODROW_START#" is 15 characters long, so the row template is the
                // text between the two markers. For example, with the start marker at 100 and the
                // end marker at 140, Substring(115, 25) takes the template. Remove(115, 38) then
                // drops the template plus the 13-character end marker, leaving only the start
                // marker as the insertion point. Both markers are expected to be present, with the
                // start before the end.
                string prodRowTemplate = readFile.Substring(prodPos1 + 15, (prodPos2 - (prodPos1 + 15)));
                readFile = readFile.Remove(prodPos1 + 15, prodPos2 - (prodPos1 + 2));
                string newProdRows = "";

                // One copy of the row template is filled per invoice detail, in the collection's
                // order.
                foreach (InvoiceDetail item in order.details)
                {
                    string tempprod = prodRowTemplate;
                    // The img tag references "cid:pr" plus the detail id; for id 42 it points to
                    // content id "pr42", which the linked resource below carries.
                    if (tempprod.Contains("#PRODUCT_IMAGE#"))
                    {
                        tempprod = tempprod.Replace("#PRODUCT_IMAGE#",
                            String.Format("<img width=72 height=72 alt=\"\" hspace=0 src=\"cid:pr{0}\" align=baseline border=0 >",item.id));
                        // Only the first image whose type id is 1 is embedded. If there is none,
                        // the tag still refers to a content id that has no resource.
                        ProductImage img = item.product.productImages.Where(pri => pri.type.id == 1).FirstOrDefault();
                        if (img != null)
                            {
                              if (img.image != null)
                              {
                                  // add image as a resource
                                  LinkedResource linkedImage;
                                  MemoryStream memI = new MemoryStream();
                                  // The image is re-encoded as JPEG into a new stream. The
                                  // position is reset so the linked resource reads it from the
                                  // start.
                                  img.image.Save(memI, System.Drawing.Imaging.ImageFormat.Jpeg);
                                  memI.Position = 0;
                                    linkedImage = new LinkedResource(memI, new ContentType("image/jpeg"));
                                    linkedImage.ContentId = String.Format("pr{0}",item.id);
                                    linkedImage.TransferEncoding = TransferEncoding.Base64;
                                    resources.Add(linkedImage);
                              }
                            }
                    }
                    // The remaining product fields are filled only when the row template contains
                    // the style-number marker.
                    if (tempprod.Contains("#PRODUCT_STYLENUMBER#"))
                    {
                        tempprod = tempprod.Replace("#PRODUCT_STYLENUMBER#", htmlText(item.product.styleNumber));
                        tempprod = tempprod.Replace("#PRODUCT_TITLE#", htmlText(item.product.title));
                        tempprod = tempprod.Replace("#PRODUCT_PRICE#", item.price.ToString("c2"));
                        tempprod = tempprod.Replace("#PRODUCT_QTY#", item.qty.ToString());
                        tempprod = tempprod.Replace("#PRODUCT_TOTAL#", item.total.ToString("c2"));
                    }
                    newProdRows += tempprod;
                }

                // The single remaining start marker is replaced by all the filled rows together.
                readFile = readFile.Replace("#PRODROW_START#", newProdRows);

                // Create the HTML view
                AlternateView htmlView = AlternateView.CreateAlternateViewFromString(readFile, System.Text.Encoding.ASCII, "text/html");
                // Add the images as LinkedResources to the HTML view
                resources.ForEach(e => htmlView.LinkedResources.Add(e));

                // Add the HTML view to the message
                message.AlternateViews.Add(htmlView);

            return message;
        }

        /// <summary>
        /// Escapes characters such as &lt;, &gt; and &amp; so that order data cannot alter the
        /// template's markup.
        /// </summary>
        private static string htmlText(string value)
        {
            return System.Net.WebUtility.HtmlEncode(value);
        }

        /// <summary>
        /// Same steps as shippingNotification, but uses the preselect template setting and subject.
        /// </summary>
        internal static void shippingNotificationPreSelect(AppSession session, Invoice webOrder)
        {
            string orderEmail = session.settings.system["system.email.ordersto"];
            string orderPrefix = session.settings.system["system.email.orderprefix"];
            string description = "";
            if (webOrder.shippingCarrier != null)
            {
                description = webOrder.shippingCarrier.description;
            }

            MailMessage message = processOrderTemplate(webOrder, session.settings.system["system.receipt.shippingnotificationPRESELECT"], description, webOrder.trackingNumber);


            message.From = new System.Net.Mail.MailAddress(session.settings.system["system.receipt.email.from"]);
            if (webOrder.customer != null)
            {
                if (webOrder.customer.email != null)
                {
                    message.To.Add(new System.Net.Mail.MailAddress(webOrder.customer.email));

                }
                else
                {
                    message.To.Add(new System.Net.Mail.MailAddress("orders@shop.example"));
                }
            }

     

            message.Bcc.Add(new System.Net.Mail.MailAddress("orders@shop.example"));
            message.Subject = "Your Example Boutique Order Preselect Trunk Show Notification";

            using (message)
            using (SmtpClient client = EmailHelper.getSmtpClient(session.settings))
            {
                client.Send(message);
            }

        }

        /// <summary>
        /// Same steps as shippingNotification, but uses the pickup template setting and subject.
        /// </summary>
        internal static void shippingPickupNotification(AppSession session, Invoice webOrder)
        {
            string orderEmail = session.settings.system["system.email.ordersto"];
            string orderPrefix = session.settings.system["system.email.orderprefix"];
            string description = "";
            if (webOrder.shippingCarrier != null)
            {
                description = webOrder.shippingCarrier.description;
            }

            MailMessage message = processOrderTemplate(webOrder, session.settings.system["system.receipt.pickupnotification"], description, webOrder.trackingNumber);


            message.From = new System.Net.Mail.MailAddress(session.settings.system["system.receipt.email.from"]);
            if (webOrder.customer != null)
            {
                if (webOrder.customer.email != null)
                {
                    message.To.Add(new System.Net.Mail.MailAddress(webOrder.customer.email));

                }
                else
                {
                    message.To.Add(new System.Net.Mail.MailAddress("orders@shop.example"));
                }
            }

     

            message.Bcc.Add(new System.Net.Mail.MailAddress("orders@shop.example"));
            message.Subject = "Your Example Boutique Order Pickup Notification";

            using (message)
            using (SmtpClient client = EmailHelper.getSmtpClient(session.settings))
            {
                client.Send(message);
            }

        }
    }
}
