/*
 * Sends a newsletter sign-up request as an email whose body lists the given first name, last name
 * and email, with a blind copy to a second recipient.
 */
using Galtefen.JSMS.Business.Services.Web;


namespace Galtefen.JSMS.Business.Model.Web
{
    public class WebNewsletterRequest
    {
        
    public void send(string firstName, string lastName, string email)
        {
                var e = new Email("website@shop.example", "sales@shop.example", "", "Newsletter Request");
             e.Body = string.Format("News Letter Request: {0} {1} {2}", firstName, lastName, email);
            e.BCC = "admin@vendor.example";
            e.Send();
        }
    }
}
