/*
 * Reads and writes the single CouchDB document with id "settings" through ICouchInterface,
 * together with its attachments: seven PNG images and one PDF, each tied to a SettingsDocument
 * property by a fixed attachment name. Reading loads the JSON document and then fills the image
 * and PDF properties from the attachments. Writing saves the JSON first, then for each attachment
 * deletes it, skips it or uploads it. An upload is skipped when the stored attachment digest
 * equals the MD5 of the new content.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using LoveSeat;
using Galtefen.JSMS.Business.Helpers;

namespace Galtefen.JSMS.Business.Services.Couch.Repositories.Settings
{
    public class CouchSettingsRepository
    {
        /// <summary>
        /// Every document and attachment call goes through this client, always against the
        /// "settings" document.
        /// </summary>
        private readonly ICouchInterface _client;

        public CouchSettingsRepository(ICouchInterface client)
        {
            _client = client;
        }

        #region Image Stuff

        private Image GetAttachmentAsImage(string name)
        {
            var attachmentStream = _client.GetAttachment("settings", name);
            if (attachmentStream == null)
                return null;

            // A seekable stream of 64 bytes or fewer counts as no attachment; a non-seekable
            // stream skips this test because the && stops before reading Length, which such
            // streams do not support.
            if (attachmentStream.CanSeek && attachmentStream.Length <= 64)
                return null;

            try
            {
                // Any decode failure is swallowed and ends in null. The stream is not disposed,
                // since an Image made by FromStream keeps reading from it for its lifetime.
                return Image.FromStream(attachmentStream);
            }
            catch
            {
            }

            return null;
        }

        private byte[] GetAttachmentAsByteArray(string name)
        {
            var attachmentStream = _client.GetAttachment("settings", name);
            if (attachmentStream == null)
                return null;

            if (attachmentStream.CanSeek && attachmentStream.Length <= 64)
                return null;

            try
            {
                // Copies from the stream's current position to its end into a new buffer.
                var ms = new MemoryStream();
                attachmentStream.CopyTo(ms);
                return ms.ToArray();
            }
            catch
            {
            }

            return null;
        }

        private void SaveAttachment(SettingsDocument doc, string name, Image img)
        {
            //no image? delete attachment
            if (img == null)
            {

                // A null image only deletes when the document already lists the attachment, so
                // clearing an image that was never stored makes no client call.
                if (doc.Attachments.ContainsKey(name))
                    //delete this attachment
                    _client.DelAttachment("settings", name);

                return;
            }

            using (MemoryStream ms = new MemoryStream())
            {

                // The image is re-encoded as PNG whatever its source format was, so the digest
                // check below runs over PNG bytes.
                img.Save(ms, ImageFormat.Png);

                ms.Seek(0, SeekOrigin.Begin);

                //matching md5? no save
                if (doc.Attachments.ContainsKey(name))
                {
                    // Digest is compared with "md5-" plus the helper's ImageMD5Base64 value; on a
                    // match the upload is skipped.
                    var md5Hash = doc.Attachments[name].Digest;

                    var ii = new ImageInfoHelper();
                    ii.LoadImage(ms);

                    if (md5Hash == "md5-" + ii.ImageMD5Base64)
                        return;

                    // Rewinds again because LoadImage read from the stream and AddAttachment must
                    // send it from byte zero.
                    ms.Seek(0, SeekOrigin.Begin);
                }

                //save - overwrite if exists
                _client.AddAttachment("settings", ms, name, "image/png");
            }
        }

        /// <summary>
        /// Byte variant used for the PDF: same delete, compare and upload steps, with content type
        /// defaulting to application/pdf.
        /// </summary>
        private void SaveAttachment(SettingsDocument doc, string name, byte[] data, string contentType = "application/pdf")
        {
            //no data - delete attachment
            if (data == null)
            {

                if (doc.Attachments.ContainsKey(name))
                    //delete this attachment
                    _client.DelAttachment("settings", name);

                return;
            }

            using (MemoryStream ms = new MemoryStream(data))
            {

                ms.Seek(0, SeekOrigin.Begin);

                //matching md5? no save
                if (doc.Attachments.ContainsKey(name))
                {
                    var md5Hash = doc.Attachments[name].Digest;

                    var ii = new ImageInfoHelper();
                    ii.LoadImage(ms);

                    if (md5Hash == "md5-" + ii.ImageMD5Base64)
                        return;

                    ms.Seek(0, SeekOrigin.Begin);
                }
                
                //save - overwrite if exists
                _client.AddAttachment("settings", ms, name, contentType);
            }
        }


        #endregion


        /// <summary>
        /// Returns the settings document with its image and PDF properties filled from attachments;
        /// an attachment that is missing, too short or unreadable leaves its property null.
        /// </summary>
        public SettingsDocument GetSettingsDocument()
        {
            var res = _client.GetDocument<SettingsDocument>("settings");
            if (res == null)
            {
                // When no document exists, an empty one is created and then read back, and that
                // copy is returned without any attachment loading.
                CreateSettingsDocument(new SettingsDocument());
                return _client.GetDocument<SettingsDocument>("settings");
            }


            // These attachment names must match the ones used in SaveSettingsDocument, or saved
            // images will not load back.
            res.MainImageA = GetAttachmentAsImage("main_image_a.png");
            res.MainImageB = GetAttachmentAsImage("main_image_b.png");
            res.MainImageC = GetAttachmentAsImage("main_image_c.png");
            res.LoginBanner = GetAttachmentAsImage("login_banner.png");
            res.LoginFooter = GetAttachmentAsImage("login_footer.png");
            res.BookViewBottom = GetAttachmentAsImage("book_view_bottom.png");
            res.BookViewTop = GetAttachmentAsImage("book_view_top.png");

            res.CustomerPrivacyStatementPDF = GetAttachmentAsByteArray("customer_statement.pdf");

            return res;
        }

        public void SaveSettingsDocument(SettingsDocument doc)
        {
            // The JSON is saved before the attachments; each SaveAttachment then decides from
            // doc.Attachments, as held by the object passed in, whether to delete, skip or upload.
            _client.SaveDocument(doc);

            SaveAttachment(doc, "main_image_a.png", doc.MainImageA);
            SaveAttachment(doc, "main_image_b.png", doc.MainImageB);
            SaveAttachment(doc, "main_image_c.png", doc.MainImageC);
            SaveAttachment(doc, "login_banner.png", doc.LoginBanner);
            SaveAttachment(doc, "login_footer.png", doc.LoginFooter);
            SaveAttachment(doc, "book_view_bottom.png", doc.BookViewBottom);
            SaveAttachment(doc, "book_view_top.png", doc.BookViewTop);
            SaveAttachment(doc, "customer_statement.pdf", doc.CustomerPrivacyStatementPDF);
        }

        private void CreateSettingsDocument(SettingsDocument doc)
        {
            _client.CreateDocument(doc);
        }

    }
}
