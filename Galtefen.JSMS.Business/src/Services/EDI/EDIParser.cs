/*
 * Returns the first X12 interchange parsed from a file, or null if the parser finds none. The file
 * is opened twice: first to read six bytes and choose UTF-16LE or UTF-8, then again so the parser
 * starts at byte zero with that encoding.
 */
using OopFactory.X12.Parsing;
using OopFactory.X12.Parsing.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace Galtefen.JSMS.Business.Services.EDI
{
    public class EDIParser
    {

        public EDIParser()
        {
        }

        public static Interchange ParseEDIFile(String x12Filename)
        {

            X12Parser parser = new X12Parser();

            //  determine BOM
            Byte[] bom = new byte[6];
            using (System.IO.FileStream stream = new System.IO.FileStream(x12Filename, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                stream.Read(bom, 0, 6);
                stream.Close();
            }

            // Zeros at bytes 1, 3 and 5 mean UTF-16LE text, as "ISA" is 49 00 53 00 41 00;
            // anything else is read as UTF-8.
            var encoding = (bom[1] == 0 && bom[3] == 0 && bom[5] == 0) ? System.Text.Encoding.Unicode : System.Text.Encoding.UTF8;

            using (System.IO.FileStream stream = new System.IO.FileStream(x12Filename, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                List<Interchange> interChanges = parser.ParseMultiple(stream, encoding);
                if (interChanges.Count >= 1)
                {
                    return interChanges.First();
                }
            }

            return null;
        }

    }
}
