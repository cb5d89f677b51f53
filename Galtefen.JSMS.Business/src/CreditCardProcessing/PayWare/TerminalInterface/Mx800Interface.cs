/*
 * Drives a PayWare MX800 pin pad through one SIM.Charge object. init creates and configures that
 * object, and every later call goes through it, so init must run before any other method except
 * lastError. Screen methods follow one pattern: XIFM loads a named form, XSPV fills control
 * captions, XSFM shows it, then RetrieveMultiMXResponse reads the terminal's reply and the byte at
 * index 8 is tested. MXCommand builds each command string and SendMxCommand sends it. Signature
 * screens also send S03 and S04 setup commands, then collect signature bytes in chunks until the
 * terminal marks the last one.
 */
using System;
using System.IO;
using SIM.Config; // using SIM framework
using System.Windows.Forms;

namespace Galtefen.JSMS.Business.CreditCardProcessing.PayWare.TerminalInterface
{
    public class Mx800Interface
    {
        /// <summary>
        /// setPaymentType resets this to creditOrDebit and changes it only when the terminal reply
        /// matches one of its two tested values.
        /// </summary>
        public TerminalPaymentProcessRequest.PaymentRequestType pickedType { get; set; }


        /// <summary>
        /// Null until init runs; the methods below use it without a null check, so calling them
        /// first throws NullReferenceException.
        /// </summary>
        public SIM.Charge _charge;
        paywareTerminalConfig _trmConfig;
        paywareServerConfig _svrConfig;

        /// <summary>
        /// Returns an empty string before init, and after that the ErrorDescription of the current
        /// charge.
        /// </summary>
        public string lastError {
            get {
                if (_charge!= null)
                    return _charge.ErrorDescription;

                return "";
            }
        }



        public Mx800Interface(paywareServerConfig svrConfig, paywareTerminalConfig trmConfig)
        {
            _trmConfig = trmConfig;
            _svrConfig = svrConfig;
        }

        /// <summary>
        /// Opens the pin pad with the terminal config's address and port and a timeout argument of
        /// "30". It then sets the ClientID, credentials, IPAddress, Port and SSL from the server
        /// config. Action starts as CREDITSALE, and setPaymentType may switch it to DEBITSALE
        /// before processCC. Returns the result of InitalizePinPad.
        /// </summary>
        public bool init()
        {
            // String IP, String Port, Boolean SSL, String RefreshPath, String timeout, Device Type deviceType, Int32 clientId
            _charge = new SIM.Charge(_trmConfig.ipAddress, _trmConfig.port.ToString(), false, "", "30", SIM.Charge.DeviceType.MX800, 0);
            _charge.PaymentEngine = SIM.Charge.PaymentSoftware.HTTPS;

            _charge.ClientID = _svrConfig.clientId;
            _charge.UserID = _svrConfig.userId;
            _charge.UserPW = _svrConfig.userPw;
            _charge.IPAddress = _svrConfig.ipAddress;
            _charge.Port = _svrConfig.port;
            _charge.SSL = _svrConfig.SSL;

            _charge.CommMethod = SIM.Charge.CommType.HTTP_POST;
            _charge.Action = SIM.Charge.Command.CREDITSALE;
            _charge.PromptForAmountConfirmation = true;
            _charge.PromptForPaymentType = false;
            _charge.PromptForAmountConfirmation = false;
            _charge.PromptForSigCap = false;


            //**************************************************************************
            //These properties should probably be passed in based on knowledge of the merchant accounts
            _charge.EnableCredit = true;
            _charge.EnableDebit = true;
            _charge.SwipeTimeout = 240;
            //**************************************************************************

            return _charge.InitalizePinPad();
        }

        public void close()
        {
            _charge.CloseMXIPConnection();
        }


        /// <summary>
        /// Switches to the RETR_YN form and reads one reply, without setting any captions.
        /// </summary>
        public void showWelcome()
        {
            _charge.ChangeForm("RETR_YN");
            _charge.RetrieveMultiMXResponse(); //this clears the screen before going into the loop with Main Image Screen Save

        }

        /// <summary>
        /// Returns true only when byte 8 of the reply is 0x32, and any other value counts as false.
        /// A reply shorter than nine bytes throws IndexOutOfRangeException.
        /// </summary>
        public bool showYNForm(string message)
        {
            mxInitForm("RETR_YN");
            mxSetPropValue("1", "CAPTION", @"DO YOU LIKE TO WIKI!!<br><B>WIKI</B>");
            mxShowForm();
            byte[] bResp = _charge.RetrieveMultiMXResponse(); //this clears the screen before going into the loop with Main Image Screen Save

            if (bResp[8] == 0x32)
                return true;

            return false;
        }


        /// <summary>
        /// Shows the amount in control 5 formatted with "n2" under the current culture, so 1234.5
        /// becomes 1,234.50 in en-US. It then sends the signature timing (240, 120) and the box
        /// from (1,108) to (320,192), and returns the collected bytes, or null when the first
        /// response is rejected.
        /// </summary>
        public byte[] showReturnPolicySignScreen(decimal paymentAmount)
        {

            mxInitForm("SIGNCASH");
            mxSetPropValue("5", "CAPTION", paymentAmount.ToString("n2"));
            mxShowForm();

            mxSetSigCapParams(240, 120);
            mxSetSigCapBoxArea(1, 108, 320, 192);

            return getGetSignature();

        }

        /// <summary>
        /// Same sequence as the return-policy screen, with the amount in control 8 and the approval
        /// message in control 9.
        /// </summary>
        public byte[] showCreditCardSignScreen(decimal paymentAmount, string approvalCodeMessage)
        {
            mxInitForm("SIGNCREDIT");
            mxSetPropValue("8", "CAPTION", paymentAmount.ToString("n2"));
            mxSetPropValue("9", "CAPTION", approvalCodeMessage);
            mxShowForm();

            mxSetSigCapParams(240, 120);
            mxSetSigCapBoxArea(1, 108, 320, 192);
            return getGetSignature();
        }

        public void showThankYou()
        {
            mxInitForm("THANKYOU");
            mxShowForm();
        }

        /// <summary>
        /// Sends S00 and checks the returned string. It then reads raw terminal packets one after
        /// another, appending each signature chunk to a MemoryStream until a chunk flagged as last
        /// arrives.
        /// </summary>
        private byte[] getGetSignature()
        {

            string sResp = mxGetSignatureData();
            // Substring(4, 5) below needs at least nine characters, so a response of five to eight
            // characters throws there instead of returning null.
            if (sResp.Length < 5) //less than 3## indicates an error condition
                return null;
            if (sResp.Substring(1, 3) != "S01") //response always returns with SEC TIMESTAMP
                return null;

            // Int32.Parse throws FormatException if these five characters are not digits.
            int iNumBytes = Int32.Parse(sResp.Substring(4, 5)); //substring from 4-6 contains the number of bytes to follow for signature

            bool bLastSet = false;
            MemoryStream ms = new MemoryStream();

            do
            {
                // The loop ends only when a flagged last chunk is read, and packets without the
                // S02 prefix are skipped.
                byte[] bResp = _charge.RetrieveMultiMXResponse();
                if (bResp[0] == 0x02 && bResp[1] == 0x53 && bResp[2] == 0x30 && bResp[3] == 0x32) //signature return response begins with STX-'S'-'0'-'2' as the first four bytes
                {
                    // The chunk that carries the last flag is still written to the stream before
                    // the loop exits.
                    if (bResp[4] == 0x4E) //'N' indicates last set of bytes, so the "last set flag" is true
                        bLastSet = true;

                    //write signature data bytes 10 byte array (including ETX and CRC) from MX return data
                    ms.Write(bResp, 9, bResp.Length - 11); //offset is from the 9 index to the 11 bytes before the end of the array, cuts off ETX, Reply Status, the 5 byte Eventtime (STX-SEC-0-2-byteData), and CRC from MX 		
                }
            }
            while (!bLastSet);

            byte[] sigBytes = ms.ToArray();

            ms.Close();
            ms.Dispose();

            return sigBytes;


        }

        /// <summary>
        /// The terminal's choice sets both pickedType and _charge.Action, so call this before
        /// processCC. If byte 8 matches neither value, Action keeps its earlier setting.
        /// </summary>
        public void setPaymentType()
        {
            pickedType = TerminalPaymentProcessRequest.PaymentRequestType.creditOrDebit;
            mxInitForm("PAYMENTTYPE");
            mxShowForm();
            byte[] bResp = _charge.RetrieveMultiMXResponse();
            if (bResp[8] == 0x32)
            {
                _charge.Action = SIM.Charge.Command.CREDITSALE;
                pickedType = TerminalPaymentProcessRequest.PaymentRequestType.credit;

            }
            if (bResp[8] == 0x33)
            {
                _charge.Action = SIM.Charge.Command.DEBITSALE;
                pickedType = TerminalPaymentProcessRequest.PaymentRequestType.debit;
            }
        }

        /// <summary>
        /// paymentTotal is shown as given, with no number formatting applied here.
        /// </summary>
        public bool showCCReturnPolicyAccept(string paymentTotal)
        {
            mxInitForm("RETPOLICYYN"); //Credit Card Return Policy Yes No Screen
            mxSetPropValue("8", "CAPTION", paymentTotal);
            mxShowForm();
            byte[] bResp = _charge.RetrieveMultiMXResponse(); //this clears the screen before going into the loop with Main Image Screen Save

            if (bResp[8] == 0x32)
                return true;
            else
                return false;

        }

        public bool doCardSwipe()
        {
            return _charge.RequestCardSwipe();
        }

        public void doSignMe()
        {
            _charge.PromptForCustomerSignature(); //this calls the single MX Interface for Sig Cap Request
        }

        public void getPinNumber()
        {


        }

        /// <summary>
        /// Shows a blocking message box with the fixed arguments "3", "3", "1" and returns true
        /// without reading the terminal's reply.
        /// </summary>
        public bool showYNMessageBox(string title, string message)
        {
            mxMessageBox(title, message, "3", "3", "1");
            return true;
        }

        public bool showProcessing()
        {
            mxInitForm("PROCESSING");
            mxShowForm();
            return true;
        }
        
        /// <summary>
        /// Loads and fills the form but does not show it. Add items with addOrderItem, then call
        /// showOrderForm.
        /// </summary>
        public void initializeOrderForm(string top, string bottom, string total)
        {
            mxInitForm("INVOICEDET");
            mxSetPropValue("3", "CAPTION", top);
            mxSetPropValue("2", "CAPTION", bottom);
            mxSetPropValue("4", "CAPTION", total);
        }
        
        /// <summary>
        /// Builds a row of at least 37 characters: quantity right-aligned in 2, description
        /// left-aligned in 25, total right-aligned in 8. For example, (3, "Ring", "12.00") gives "
        /// 3 Ring" padded to 28 characters, followed by "   12.00". Longer descriptions are cut to
        /// their first 25 characters, and quantities above 99 widen the row.
        /// </summary>
        public void addOrderItem(int qty, string desc, string total)
        {
            if (desc.Length > 25)
            {
                mxAddListBoxItem("1", -1, String.Format("{0,2} {1,-25} {2,8}", qty, desc.Substring(0,25), total));
            }else
            {
                mxAddListBoxItem("1", -1, String.Format("{0,2} {1,-25} {2,8}", qty, desc,total));
            }
        }
        
        /// <summary>
        /// Keeps reading replies and ignores every one whose byte 8 is neither 0x35 nor 0x36. It
        /// returns true for 0x35.
        /// </summary>
        public bool showOrderForm()
        {
            mxShowForm();
            byte[] bResp;
            do
            {
                bResp = _charge.RetrieveMultiMXResponse();
            } while (bResp[8] != 0x35 && bResp[8] != 0x36);

            if (bResp[8] == 0x35)
                return true;

            return false;
        }

        /// <summary>
        /// Runs whatever Action init or setPaymentType left on the charge.
        /// </summary>
        public bool processCC()
        {
            var success = _charge.Process();
            if (success)
                return true;

            return false;

        }

        internal void showMainImage()
        {
            mxDisplayImageAt(0, 0, "mljBackground.png", 0,0,0);
        }


        public void showForm(string formName)
        {
            this.mxInitForm(formName);
            this.mxShowForm();
        }


        #region "PayWare MX Commands"
        /// <summary>
        /// Every form-building call below must follow this one, because XSPV, XALI and XSFM act on
        /// the form loaded here.
        /// </summary>
        private void mxInitForm(string formName)
        {
            String mxCMD = new MXCommand("XIFM", new string[] { formName }).getCommand();
            _charge.SendMxCommand(mxCMD, true);
        }

        private void mxShowForm()
        {

            String mxCMD = new MXCommand("XSFM", new string[] { }).getCommand();
            _charge.SendMxCommand(mxCMD, true);
        }

        private void mxAddTextboxText(string controlId, string text)
        {
            String mxCMD = new MXCommand("XATT", new string[] { controlId, text }).getCommand();
            _charge.SendMxCommand(mxCMD, true);
        }

        /// <summary>
        /// The string overload tags the value STRING, and the bool overload tags it BOOL and sends
        /// "1" or "0".
        /// </summary>
        private void mxSetPropValue(string controlId, string propName, string value)
        {
            String mxCMD = new MXCommand("XSPV", new string[] { controlId, propName, "STRING", value }).getCommand();
            _charge.SendMxCommand(mxCMD, true);
        }

        private void mxSetPropValue(string controlId, string propName, bool value)
        {
            String mxCMD = new MXCommand("XSPV", new string[] { controlId, propName, "BOOL", value ? "1" : "0" }).getCommand();
            _charge.SendMxCommand(mxCMD, true);
        }

        /// <summary>
        ///  left, top (controlname: x, y)
        ///  options mask (bit1=wraprow,bit2=wrapcol)
        /// </summary>
        private void mxDisplayText(int x, int y, int wrapRow, int wrapCol, int optionsMask, string fontName, string fontSize, string text, string colors = "")
        {
            var cmd = new MXCommand("XDTX", new string[] { 
                x.ToString(), 
                y.ToString(),
                wrapRow.ToString(), 
                wrapCol.ToString(), 
                optionsMask.ToString(), 
                fontName, 
                fontSize, 
                text
            });

            sendMxCommand(cmd, true);
        }

        private void mxMessageBox(string title, string text, string icon, string buttons, string blocked)
        {
            var cmd = new MXCommand("XMBX", new string[] {
                title,
                text,
                icon,
                buttons,
                blocked
            });
            sendMxCommand(cmd, true);
        }


        private void mxDisplayImageAt(int x, int y, string fileName, int width, int height, int mask)
        {
            var cmd = new MXCommand("XDIA", new string[] {
                x.ToString(),
                y.ToString(),
                fileName

            });
            sendMxCommand(cmd, true);
        }

        /// <summary>
        /// Returns the terminal's response string, which mxGetSignatureData passes back to
        /// getGetSignature.
        /// </summary>
        private string sendMxCommand(MXCommand cmd, bool waitForResponse = true)
        {
            return _charge.SendMxCommand(cmd.getCommand(), waitForResponse);
        }


        /// <summary>
        /// Index -1 is the value every caller here passes for the item position.
        /// </summary>
        private void mxAddListBoxItem(string controlId, int itemIndex, string itemText)
        {
            var cmd = new MXCommand("XALI", new string[] { controlId, itemIndex.ToString(), itemText, "1" });
            sendMxCommand(cmd, true);
        }

        private string mxGetSignatureData()
        {
            var cmd = new MXCommand("S00", new string[] { });
            return sendMxCommand(cmd, true);
        }

        private void mxSetSigCapBoxArea(int x, int y, int x2, int y2)
        {
            // Each coordinate is zero-padded to three digits, so (1,108,320,192) becomes
            // "S04001108320192" followed by the flag "1". A value above 999 adds digits and shifts
            // the fields after it. The command is sent without waiting for a response.
            var cmd = new MXCommand("S04" + string.Format("{0:000}", x) + string.Format("{0:000}", y) + string.Format("{0:000}", x2) + string.Format("{0:000}", y2) + "1", new string[] { }); //last flag indicates color, 0 = white background, black ink, 1 = white background, black ink
            sendMxCommand(cmd, false);

        }

        private void mxSetSigCapParams(int seconds, int secondsAfter)
        {
            // With (240, 120) the command starts "S03240120", and the fixed suffix follows. It is
            // sent without waiting for a response.
            var cmd = new MXCommand("S03" + string.Format("{0:000}", seconds) + string.Format("{0:000}", secondsAfter) + "0000060", new string[] { });
            sendMxCommand(cmd, false);
        }
        #endregion

        public byte[] getScreenShot()
        {
            return null;
        }
    }

}
