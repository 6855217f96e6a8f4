using System.Linq;

namespace EZPrinterCE
{
    //used to hand a command received from the printer to its listeners
    public delegate void ReceivedCmdEventDelegate(object sender, Command cmd);
}
