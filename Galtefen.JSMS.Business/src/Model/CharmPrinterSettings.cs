/*
 * Stores which printing path a client uses as a persisted enum, with an int view for callers that
 * work with plain numbers.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using System;

namespace Galtefen.JSMS.Business.Model
{
    public class CharmPrinterSettings : BaseBO
    {
        /// <summary>
        /// A new instance starts at UseWindows (1) until ClientMode is set.
        /// </summary>
        private CharmPrinterClientMode _clientMode = CharmPrinterClientMode.UseWindows;
        public CharmPrinterSettings(Session sess) : base(sess) { }

        public enum CharmPrinterClientMode
        {
            UseWindows = 1,
            UseCharmPrinterLocally = 2,
            UseCharmPrinterOnServer = 3
        }
        public CharmPrinterClientMode ClientMode
        {
            get { return _clientMode; }
            set
            {
                SetPropertyValue<CharmPrinterClientMode>("ClientMode", ref _clientMode, value);
            }
        }

        [NonPersistent]
        public Int32 ClientModeAsInt
        {
            get { return (int)ClientMode; }
            // The cast does no range check, so 4 is stored as an undefined CharmPrinterClientMode
            // value and is not rejected.
            set { ClientMode = (CharmPrinterClientMode)value; }
        }
    }
}
