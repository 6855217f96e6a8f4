using TftpClient;

namespace EZPrinterCE
{
    //used by the tftp routines to send up the result of a tftp transfer 
    // to the client
    public delegate void EndOfTransferDelegate(TftpClient.Status status, bool fileSend, string filePath);
}
