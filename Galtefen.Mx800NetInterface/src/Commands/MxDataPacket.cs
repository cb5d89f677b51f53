/*
 * Stores an XDAT data packet in the single parameter 0, laid out as a flag byte, two four-digit
 * ASCII numbers and a payload. Each property reads or rewrites its slice of that array: byte 0 is
 * 'Y' or 'N', bytes 1–4 hold NumberOfBytes, bytes 5–8 hold SequenceNumber, and bytes 9 onward hold
 * Data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Galtefen.Mx800NetInterface.Commands
{
    public class MxDataPacket : MxCommand
    {

        public MxDataPacket() : base()
        {
            Name = "XDAT";
            // Seeds the 9-byte header so every offset the properties use exists from the start.
            SetParameter(0, "N00000000");
        }

        public bool MoreRecords
        {  
            get { return ParameterAsByteArray(0)[0] == 'Y'; }
            // Changes only byte 0 and leaves the numbers and payload as they were.
            set { byte[] arr = ParameterAsByteArray(0);arr[0] = (byte)(value ? 'Y' : 'N'); SetParameter(0, arr); }
        }


        public int NumberOfBytes
        {
            get { return GetNumber(1);  }
            set { SetNumber(1,value);  }
        }


        public int SequenceNumber
        {
            get { return GetNumber(5); }
            set { SetNumber(5, value); }
        }

        public byte[] Data
        {
            get
            {
                List<byte> arr = ParameterAsByteArray(0).ToList();
                // Copies everything after the 9-byte header; for the default packet this is an
                // empty array.
                return arr.GetRange(9, arr.Count - 9).ToArray();
            }
            set
            {
                List<byte> arr = ParameterAsByteArray(0).ToList();
                // Drops the old payload but keeps the header; NumberOfBytes is not updated to the
                // new length.
                arr.RemoveRange(9, arr.Count - 9);
                arr.AddRange(value);
                SetParameter(0, arr.ToArray());
            }
        }


        private int GetNumber(int idx)
        {
            byte[] arr = ParameterAsByteArray(0);
            // Decodes four ASCII bytes from idx, so for a header "Y0042..." GetNumber(1) returns
            // 42.
            return int.Parse(new ASCIIEncoding().GetString((arr.ToList().GetRange(idx, 4).ToArray())));
        }

        private void SetNumber(int idx,int val)
        {
            if (val < 0 || val > 9999)
            {
                throw new ArgumentOutOfRangeException("val", "Can only be 0 - 9999");
            }
            // Zero-pads to four digits, for example 7 becomes "0007", so exactly the four header
            // bytes are overwritten.
            String hexStr = String.Format("{0:D4}", val);

            ASCIIEncoding asen = new ASCIIEncoding();
            byte[] bytes = asen.GetBytes(hexStr);
            byte[] arr = ParameterAsByteArray(0);

            for (int i = 0; i < 4; i++)
            {
                arr[idx+i] = bytes[i];
            }

            SetParameter(0, arr);
        }
    }
}
