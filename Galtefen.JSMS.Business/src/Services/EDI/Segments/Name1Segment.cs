/*
 * Holds the name, street and place parts of an X12 party block as three types, N1, N3 and N4. Each
 * type joins its strings with its own separator into one segment line ended by "~", with no
 * padding or validation.
 */
using System;

namespace Galtefen.JSMS.Business.Services.EDI.Segments
{
    public class Name1Segement
    {
        public String N101_EntityIdentifierCode { get; set; }
        public String N102_Name { get; set; }
        public String N103_IdentificationCodeQualifier { get; set; }
        public String N104_IdentificationCode { get; set; }
        public String ElementSeperator { get; set; }

        public Name1Segement()
        {

        }
        public string GenerateName1Segment()
        {
            // With "*" and values "ST", "Name", "92" and "001" the result is "N1*ST*Name*92*001~".
            return "N1" + ElementSeperator + N101_EntityIdentifierCode + ElementSeperator + N102_Name + ElementSeperator + N103_IdentificationCodeQualifier + ElementSeperator + N104_IdentificationCode + "~";
        }

    }

    public class Name3Segement
    {
        public String N301_Address1Information { get; set; }
        public String N302_Address2Information { get; set; }
        public String ElementSeperator { get; set; }

        public Name3Segement()
        {

        }
        public string GenerateAddressSegement()
        {
            // The second address element is always written, so when it is empty the line ends with
            // a bare separator, as in "N3*Line1*~".
            return "N3" + ElementSeperator + N301_Address1Information + ElementSeperator + N302_Address2Information + "~";
        }

    }

    public class Name4Segement
    {
        public String N401_CityName { get; set; }
        public String N402_State { get; set; }
        public String N403_Zip { get; set; }
        public String N404_Country { get; set; }
        public String ElementSeperator { get; set; }

        public Name4Segement()
        {

        }
        public string GenerateGeography()
        {
            // Country is joined last, so an empty country gives a line ending in "*~", while an
            // empty state leaves "**" in the middle.
            return "N4" + ElementSeperator + N401_CityName + ElementSeperator + N402_State + ElementSeperator + N403_Zip + ElementSeperator + N404_Country  + "~";
        }

    }
}
