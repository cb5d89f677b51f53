/*
 * Writes each Customer as one comma-separated line of a fixed 73-column layout to a file, cust.csv
 * unless another name is given. ExportCustomers opens a unit of work on the given data layer and
 * loads customers, addresses and phone numbers into it. For each customer it fills a fresh
 * KWICustomerData through Set, then writes it with WriteLine, which uses that object's ToString.
 * KWICustomerData holds the column values, pre-filled with fixed defaults. Each static KWIField
 * names a 1-based column and its maximum length, and Set maps, truncates and strips commas from
 * values before storing them.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.IO;

namespace Galtefen.JSMS.CLI.KWIImport
{
    public class KWICustomerExport
    {
        /// <summary>
        /// Data layer on which each export run opens its own UnitOfWork.
        /// </summary>
        private IDataLayer _dataLayer;
        public KWICustomerExport(IDataLayer layer)
        {
            _dataLayer = layer;
        }

        /// <summary>
        /// Loads all rows first, then converts and writes one line per customer in the order the
        /// query returned them; no header line is written.
        /// </summary>
        public void ExportCustomers(string fileName = "cust.csv")
        {
            using (var uow = new UnitOfWork(_dataLayer))
            {
                using (var writer = new StreamWriter(fileName))
                {

                var sp = Stopwatch.StartNew();
                Console.WriteLine("Loading Customers");
                // Every customer is loaded into memory at once, and the stopwatch reports how long
                // that took.
                var customers = (from c in new XPQuery<Customer>(uow) select c).ToList();
                Console.WriteLine($"{customers.Count} loaded in {sp.ElapsedMilliseconds}ms");


                Console.WriteLine("Loading ADdresses");
                sp.Restart();
                var customerAddresses = (from c in new XPQuery<CustomerAddress>(uow) select c).ToList();
                Console.WriteLine($"{customerAddresses.Count} loaded in {sp.ElapsedMilliseconds}ms");

                var customerPhoneNumbers = (from e in new XPQuery<CustomerPhoneNumber>(uow) select e).ToList();



                Console.WriteLine("converting...");
                // Each customer gets a new KWICustomerData, so any column not set below keeps the
                // constructor's default.
                foreach (var kAfterDVD in customers)
                {
                    var data = new KWICustomerData();
                    data.Set(KWICustomerData.f_FirstName, kAfterDVD.firstName);
                    data.Set(KWICustomerData.f_LastName, kAfterDVD.lastName);

        
                    if (!string.IsNullOrWhiteSpace(kAfterDVD.middleName))
                    {
                        // Only the first character is kept, which fits the 1-character column.
                        data.Set(KWICustomerData.f_MiddleInitial, kAfterDVD.middleName.Substring(0, 1));
                    }

                    // Without a primary address, the address, city, state, country and zip columns
                    // all stay empty.
                    if (kAfterDVD.primaryAddress != null)
                    {
                        data.Set(KWICustomerData.f_Address1, kAfterDVD.primaryAddress.address1);
                        data.Set(KWICustomerData.f_Address2, kAfterDVD.primaryAddress.address2);

                        // International addresses take the city, province and country names.
                        // Domestic ones take the city name and the state code, and leave the
                        // country column empty. Each part is skipped when its reference is null.
                        if (kAfterDVD.primaryAddress.internationalAddress)
                        {
                            if (kAfterDVD.primaryAddress.cityInternational != null)
                            {
                                data.Set(KWICustomerData.f_City, kAfterDVD.primaryAddress.cityInternational.name);
                            }
                            if (kAfterDVD.primaryAddress.province != null)
                            {
                                data.Set(KWICustomerData.f_State, kAfterDVD.primaryAddress.province.name);
                            }
                            if (kAfterDVD.primaryAddress.country != null)
                            {
                                // Set turns a name found in CountryMap into its code, so "Canada"
                                // becomes "ca"; any other name is cut to 3 characters.
                                data.Set(KWICustomerData.f_Country, kAfterDVD.primaryAddress.country.name);
                            }

                        }
                        else
                        {
                            if (kAfterDVD.primaryAddress.city != null)
                            {
                                data.Set(KWICustomerData.f_City, kAfterDVD.primaryAddress.city.name);
                            }
                            if (kAfterDVD.primaryAddress.state != null)
                            {
                                data.Set(KWICustomerData.f_State, kAfterDVD.primaryAddress.state.code);
                            }

                        }

                        data.Set(KWICustomerData.f_Zip, kAfterDVD.primaryAddress.zipCode);
                    }

                    // Uses the first phone number whose number is not null, in the collection's
                    // order. Dashes, parentheses and spaces are stripped, so "(555) 123-4567"
                    // becomes "5551234567"; other characters pass through, and Set cuts the result
                    // to 16 characters.
                    if (kAfterDVD.phoneNumbers.Where(cp => cp.number != null).Any())
                    {
                        var phoneNumber = kAfterDVD.phoneNumbers.Where(cp => cp.number != null).First();
                        data.Set(KWICustomerData.f_HomePhone, phoneNumber.number.Replace("-", "").Replace("(", "").Replace(")", "").Replace(" ", ""));
                    }


                    if (kAfterDVD.DOB.HasValue)
                    {
                        // Birth dates in 1900 or earlier are left out, so the column keeps its
                        // constructor default; 1985-03-07 is written as "03/07/85".
                        if (kAfterDVD.DOB.Value.Year > 1900)
                        {
                            data.Set(KWICustomerData.f_BirthDay, kAfterDVD.DOB.Value.ToString("MM/dd/yy"));
                        }
                    }

                    // Both dates use the two-digit-year MM/dd/yy form, and the modify date
                    // overwrites the default in column 37.
                    data.Set(KWICustomerData.f_CreateDate, kAfterDVD.createdTime.ToString("MM/dd/yy"));
                    data.Set(KWICustomerData.f_ModifyDate, kAfterDVD.modifiedTime.ToString("MM/dd/yy"));
                    data.Set(KWICustomerData.f_EmailAddress, kAfterDVD.email);
                    // Zero-padded to eight digits, so id 42 becomes "00000042".
                    data.Set(KWICustomerData.f_CustomerId, kAfterDVD.id.ToString("D8"));


                    // WriteLine calls KWICustomerData.ToString, which produces one comma-joined
                    // row.
                    writer.WriteLine(data);
                }

                // The writer is closed here when every customer is written; an exception before
                // here still disposes it at the end of the using block.
                writer.Close();
                }
            }
        }
    }


    /// <summary>
    /// One output row, held as a 73-slot string array indexed by field number minus one.
    /// </summary>
    public class KWICustomerData
    {

        /// <summary>
        /// Column positions are 1-based and not in sequence, and Length is the most characters Set
        /// keeps. These are public mutable statics. Set recognises the country column by reference,
        /// so the country mapping applies only to this exact f_Country instance.
        /// </summary>
        public static KWIField f_FirstName = new KWIField(2, 20);
        public static KWIField f_MiddleInitial = new KWIField(3, 1);
        public static KWIField f_LastName = new KWIField(4, 30);
        public static KWIField f_Address1 = new KWIField(5, 40);
        public static KWIField f_Address2 = new KWIField(6, 40);
        public static KWIField f_City = new KWIField(7, 40);
        public static KWIField f_State = new KWIField(8, 40);
        public static KWIField f_Zip = new KWIField(9, 20);
        public static KWIField f_HomePhone = new KWIField(10, 16);
        public static KWIField f_BusinessPhone = new KWIField(11, 10);
        public static KWIField f_BirthDay = new KWIField(18, 8);
        public static KWIField f_ModifyDate = new KWIField(37, 8);
        public static KWIField f_EmailAddress = new KWIField(45, 65);
        public static KWIField f_Country = new KWIField(49, 3);
        public static KWIField f_CreateDate = new KWIField(56, 8);
        public static KWIField f_CustomerId = new KWIField(42, 10);

        /// <summary>
        /// Keys are lower-case because Set looks up the lower-cased, trimmed value.
        /// </summary>
        public static Dictionary<string, string> CountryMap = new Dictionary<string, string>()
        {
            {"canada", "ca" },
            {"trinidad", "tt" },
            {"switzerland", "ch" }
        };

        private string[] _data;
        public KWICustomerData()
        {
            // Every slot starts as "", so ToString never joins a null and unset columns come out
            // empty between commas.
            _data = new string[73];
            for (int i = 0; i < 73; i++)
            {
                _data[i] = "";
            }

            // Fixed defaults, each written at its column number minus one. Columns 18 and 37 are
            // later overwritten by Set for birth day and modify date when those values are given.
            _data[(12 - 1)] = "N";
            _data[(13 - 1)] = "218154";
            _data[(17 - 1)] = "**/**/**";
            _data[(18 - 1)] = "**/**/**";
            _data[(20 - 1)] = "**/**/**";
            _data[(37 - 1)] = "**/**/**";
            _data[(38 - 1)] = "A";
            _data[(39 - 1)] = "0";
            _data[(44 - 1)] = "A";
            _data[(46 - 1)] = "0";
            _data[(47 - 1)] = "**/**/**";
            _data[(48 - 1)] = "**/**/**";
        }

        /// <summary>
        /// Null becomes "", and a country name found in CountryMap is replaced by its code. A value
        /// longer than field.Length is logged and truncated, so a 25-character first name keeps its
        /// first 20. Commas are then replaced by spaces so the row keeps exactly 73 columns; this
        /// replacement does not change the length.
        /// </summary>
        public void Set(KWIField field, string value)
        {
            if (value == null)
            {
                value = "";
            }
            if (field == f_Country
                && CountryMap.ContainsKey(value.ToLower().Trim()))
            {
                value = CountryMap[value.ToLower().Trim()];
            }
            if (value.Length > field.Length)
            {
                Console.WriteLine($"Trimming {value} to { value.Substring(0, field.Length)}");
                value = value.Substring(0, field.Length);
            }
            _data[field.Number - 1] = value.Replace(",", " ");
        }


        /// <summary>
        /// Joins all 73 values with commas and no quoting, giving 72 separators per row.
        /// </summary>
        public override string ToString()
        {
            return string.Join(",", _data);
        }
    }

    /// <summary>
    /// Column position, counted from 1, and maximum length of one output field.
    /// </summary>
    public class KWIField
    {
        public int Number { get; set; }

        public int Length { get; set; }

        public KWIField(int number, int length)
        {
            Number = number;
            Length = length;
        }
    }
}
