/*
 * Reads a PIN entry reply carried entirely in the command name and records whether it reports an
 * error, a cancel, an empty PIN or a PIN block. Each branch of the constructor sets all three
 * flags, and only the full-length reply fills PINBlock and KSN. IsValidPin is true only when all
 * three flags are false.
 */
using Galtefen.Mx800NetInterface.Commands;
using System;

namespace Galtefen.Mx800NetInterface.Events
{
    public class MxPinPadEvent : MxEvent
    {

        private bool _cancelled;
        private bool _nullpin;
        private bool _nokeyerror;
        private String _ksn;
        private String _pinblock;


        public bool Cancelled
        {
            get { return _cancelled; }
            private set { _cancelled = value; }
        }

        public bool NullPin
        {
            get { return _nullpin; }
            private set { _nullpin = value; }
        }

        public bool NoKeyInjectedError
        {
            get { return _nokeyerror; }
            private set { _nokeyerror = value; }
        }

        public String KSN
        {
            get { return _ksn; }
            private set { _ksn = value; }
        }

        public String PINBlock
        {
            get { return _pinblock; }
            private set { _pinblock = value; }
        }

        public MxPinPadEvent(MxCommand cmd)
        {
            // A name starting with character 0x04 sets all three flags, so IsValidPin is false and
            // no PIN data is read.
            if (cmd.Name[0] == '\x04')
            {
                NoKeyInjectedError = true;
                Cancelled = true;
                NullPin = true;
                return;
            }

            System.Diagnostics.Debug.Assert(cmd.Name.StartsWith("73."));
                

            // Exactly four characters, "73." plus one, counts as cancelled; exactly three, the
            // bare prefix, counts as an empty PIN.
            if (cmd.Name.Length == 4)
            {
                NoKeyInjectedError = false;
                Cancelled = true;
                NullPin = true;
                return;
            }

            if (cmd.Name.Length == 3)
            {
                NoKeyInjectedError = false;
                Cancelled = false;
                NullPin = true;
                return;
            }

            NoKeyInjectedError = false;
            Cancelled = false;
            NullPin = false;
            // For a 40-character name, PINBlock is characters 24–39 and KSN is the 16 characters
            // from 8 to 23, with characters 3–7 skipped. A name shorter than 24 characters that
            // reaches this point makes Substring throw ArgumentOutOfRangeException.
            PINBlock = cmd.Name.Substring(cmd.Name.Length - 16);
            KSN = cmd.Name.Substring(8,cmd.Name.Length-24);
        }

        public bool IsValidPin()
        {
            return !Cancelled && !NullPin && !NoKeyInjectedError;
        }
    }
}
