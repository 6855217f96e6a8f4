using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Tests
{
    /// <summary>
    /// Debian's tftpd-hpa: the running service's folder when it serves port 69, else in.tftpd
    /// started here on 127.0.0.1:69 over a folder of its own.
    /// </summary>
    sealed class TftpServer : IDisposable
    {
        readonly string m_dir = "/srv/tftp";
        readonly Process m_process;

        public TftpServer()
        {
            try
            {
                // Binding the port and releasing it at once tests whether it is free; a
                // SocketException leaves the defaults in place and starts no process.
                using (new UdpClient(new IPEndPoint(IPAddress.Loopback, 69)))
                {
                }
            }
            catch (SocketException)
            {
                return;
            }
            m_dir = Path.Combine(Path.GetTempPath(), "tests-tftp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_dir);
            // The folder is made world-readable and searchable, and Put makes each file
            // world-readable, so the daemon can serve them.
            Process.Start("chmod", "755 " + m_dir).WaitForExit();
            m_process = Process.Start(new ProcessStartInfo("/usr/sbin/in.tftpd", "-L -a 127.0.0.1:69 -s " + m_dir) { UseShellExecute = false });
            // The half-second pause gives the daemon time to bind before the first request.
            Thread.Sleep(500);
        }

        public void Put(string name, string content)
        {
            string path = Path.Combine(m_dir, name);
            File.WriteAllText(path, content);
            Process.Start("chmod", "644 " + path).WaitForExit();
        }

        public void Delete(string name)
        {
            File.Delete(Path.Combine(m_dir, name));
        }

        public void Dispose()
        {
            // The shared /srv/tftp folder is never deleted; only a folder created here is removed,
            // together with its daemon.
            if (m_process != null)
            {
                if (!m_process.HasExited)
                    m_process.Kill();
                m_process.WaitForExit(5000);
                Directory.Delete(m_dir, true);
            }
        }
    }
}
