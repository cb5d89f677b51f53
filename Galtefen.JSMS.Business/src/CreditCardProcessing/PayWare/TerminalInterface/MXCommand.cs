/*
 * Frames a terminal command and its parameters as one string; the parameters keep the order in
 * which they were passed to the constructor and then to addParam.
 */
using System.Collections.Generic;
using System.Linq;


namespace Galtefen.JSMS.Business.CreditCardProcessing.PayWare.TerminalInterface
{
    public class MXCommand
    {
        private List<string> _parms;

        private string _command;


        public MXCommand(string command,params string[] args)
        {
            _parms = new List<string>();
            _command = command;
            args.ToList().ForEach(s=> {
                _parms.Add(s);
            });
        }

        public void addParam(string param)
        {
            _parms.Add(param);
        }

        public string getCommand()
        {
            
            // The frame is STX, the command, FS before each parameter, then ETX. Command A with
            // parameters x and y gives STX A FS x FS y ETX, and with no parameters just STX A ETX.
            string cmd = "\u0002" + _command;
            _parms.ForEach(s => { cmd += string.Format("{0}{1}", '\u001C', s); });
            cmd += "\u0003";
            
            return cmd;
        }

        public override string ToString()
        {
            return getCommand();
        }

    }
}
