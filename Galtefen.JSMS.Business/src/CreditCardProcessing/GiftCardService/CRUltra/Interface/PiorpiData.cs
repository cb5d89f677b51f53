/*
 * Holds one rate rule from a JSON list and fetches that list. getPiorpi posts an empty body to the
 * given URL as JSON and deserializes the reply into PiorpiData records. It returns umaquantity
 * times umavalue for the first record of sell type "CR" whose date range covers the current local
 * time. When no record matches, or any step inside the try fails, it throws a new Exception whose
 * message starts with "Error: ".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Net;
using Newtonsoft.Json;

namespace Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.CRUltra.Interface
{
    public class PiorpiData
    {
        public int pkpiorpiRule { get; set; }
        public string sellType { get; set; }
        public DateTime startDate { get; set; }
        public DateTime endDate { get; set; }
        public decimal umavalue { get; set; }
        public int umaquantity { get; set; }


        public decimal getPiorpi(string  apiPiorpi)
        {
            // Request creation and the body write sit outside the try, so exceptions from these
            // lines reach the caller unwrapped.
            var request = (HttpWebRequest)WebRequest.Create(apiPiorpi);
            request.Method = "POST";
            request.ContentType = "application/json";

            var dataJson = new StreamWriter(request.GetRequestStream(), Encoding.ASCII);
            dataJson.Write("");
            dataJson.Close();

            StreamReader myStreamReader = null;
            try
            {
                myStreamReader = new StreamReader(request.GetResponse().GetResponseStream());

                string result = myStreamReader.ReadToEnd();

                // A body of "null" yields a null list, and the foreach then throws; the catch
                // wraps that like any other error.
                var Response = JsonConvert.DeserializeObject<List<PiorpiData>>(result);

                foreach (PiorpiData record in Response)
                {
                    // Both ends of the range are inclusive, and the first matching record wins;
                    // for example, umaquantity 3 and umavalue 100.50 return 301.50.
                    if (record.sellType == "CR" &&
                    record.startDate <= DateTime.Now &&
                    record.endDate >= DateTime.Now)
                    {
                        myStreamReader.Close();
                        return record.umaquantity * record.umavalue;
                    }
                   
                }
                myStreamReader.Close();
                // The catch below also catches this exception, so the caller sees the message
                // "Error: Error: No existe conexión a Piorpi".
                throw new Exception(String.Format("Error: {0}", "No existe conexión a Piorpi"));
                
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Error: {0}", ex.Message));
            }
            finally
            {
                if (myStreamReader != null)
                {
                    myStreamReader.Close();
                }
            }

           


        }
    }
}
