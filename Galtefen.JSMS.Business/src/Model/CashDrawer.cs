/*
 * A persisted cash drawer that is controlled over the network. Each public command method calls
 * SendCommand, which opens a new TCP connection to Ip on port 30998, writes one ASCII line and
 * closes the connection. No reply is read, so a command counts as sent once the write returns. A
 * failed connect or write reaches the caller as an exception.
 */
using Galtefen.JSMS.Business.Model.Base;
using System.Net.Sockets;
using System.Text;

namespace Galtefen.JSMS.Business.Model
{
    public class CashDrawer : BaseDO
    {
        
        public CashDrawer(DevExpress.Xpo.Session sess) : base(sess) { }

        public string Name { get { return GetPropertyValue<string>("Name"); } set { SetPropertyValue("Name", value); } }

        public bool IsControllable { get { return GetPropertyValue<bool>("IsControllable"); } set { SetPropertyValue("IsControllable", value); } }

        public string Ip { get { return GetPropertyValue<string>("Ip"); } set { SetPropertyValue("Ip", value); } }

        private void SendCommand(string command)
        {
            using (TcpClient client = new TcpClient())
            {
                // Ip may be a host name or an address, and the port is fixed rather than stored
                // per drawer.
                client.Connect(Ip, 30998);
                // The newline ends the command, so "opendrawer" goes out as the 11 bytes of
                // "opendrawer\n".
                string messageToSend = command + "\n";

                byte[] data = System.Text.Encoding.ASCII.GetBytes(messageToSend);
                client.GetStream().Write(data, 0, data.Length);

                client.Close();
            }
        }

        public void OpenDrawer()
        {
            SendCommand("opendrawer");
        }

        public void DisableBeep()
        {
            SendCommand("killbuzz");
        }

        public void EnableBeep()
        {
            SendCommand("enablebuzz");
        }
    }
}
