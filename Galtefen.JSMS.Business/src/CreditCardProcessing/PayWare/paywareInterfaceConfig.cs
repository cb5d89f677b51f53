/*
 * Holds the Payware settings read through XML serialization: server connection and login details,
 * a list of configured terminals and a credit-card-only switch. ProcessorManager reads
 * serverDetail.testMode from the cci.paywareInterface setting to choose between the test processor
 * manager and the Payware one. The constructors supply non-null defaults, so a newly built config
 * has an empty server detail and an empty terminal list.
 */
using Galtefen.JSMS.Business.CreditCardProcessing.TerminalManagers.Contracts;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Galtefen.JSMS.Business.CreditCardProcessing.PayWare
{
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class paywareInterfaceConfig
    {
        public paywareServerConfig serverDetail { get; set; }
        public List<paywareTerminalConfig> terminals { get; set; }
        public bool creditCardOnly
        {
            get;set;
        }

        public paywareInterfaceConfig()
        {
            serverDetail = new paywareServerConfig();
            terminals = new List<paywareTerminalConfig>();
        }
    }


    [XmlRoot(Namespace = "", IsNullable = false)]
    public class paywareServerConfig
    {
        public string clientId { get; set; }

        public string userId { get; set; }

        public string userPw { get; set; }

        public string ipAddress { get; set; }


        public string port { get; set; }

        public bool SSL { get; set; }

        /// <summary>
        /// When true, GetCreditCardProcessor returns a TestProcessorManager, and the Payware server
        /// is not contacted.
        /// </summary>
        public bool testMode { get; set; }

        public paywareServerConfig() { }

        
    }


    [XmlRoot(Namespace = "", IsNullable=false)]
    public class paywareTerminalConfig : ITerminalConfig
    {
        /// <summary>
        /// Debit is accepted unless the XML turns it off; gift cards default to off because a bool
        /// starts false.
        /// </summary>
        public paywareTerminalConfig()
        {
            acceptDebit = true;

        }
        public string code { get; set; }

        public string name { get; set; }

        public string ipAddress { get; set; }


        public int port { get; set; }

        public bool acceptDebit { get; set; }

        public bool acceptGift { get; set; }

        public int screenDelay { get; set; }
        public string screens { get; set; }

        public string terminalType { get; set; }

        /// <summary>
        /// Returns a new list on each call, so a caller may change it without affecting later
        /// calls; it holds the three terminal codes this configuration knows, one of them a test
        /// terminal.
        /// </summary>
        public static List<CreditCardTerminalType> supportedTerminals()
        {
            List<CreditCardTerminalType> retVal = new List<CreditCardTerminalType>()
            {
                new CreditCardTerminalType () { code = "MX870" , description = "Verifone MX870" },
                new CreditCardTerminalType () { code = "MX915" , description = "Verifone MX915" },
                new CreditCardTerminalType () { code = "TEST" , description = "Fake Test Terminal" }
                };
            return retVal;
            
        }
    }

    public class CreditCardTerminalType
    {
        public string code
        {
            get;
            set;
        }

        public string description
        {
            get;
            set;
        }
    }
}
