/*
 * Lazily created shared holder for the logged-in user's account, name and factory code, filled by
 * ChatDAL.Login on success; fields start empty.
 */
using System.Windows.Forms;
using System.Net.Sockets;

namespace Chat2008.SqlProvider
{
    public class Loginer
    {
        private static Loginer _Current = null;
        public static Loginer Current
        {
            get
            {
                if (_Current == null)
                    _Current = new Loginer();
                return _Current;
            }
        }


        public string Account = "";
        public string AccountName = "";
        public string FactoryCode = "";
    }
}
