// Stand-in for the printer controller (a separate program on the printer, not in the
// repository). It listens on TCP port 65259 on every local address (or on the one address given
// as its argument, so that several can run on one machine), keeps each GUI connection
// open, pushes the printer's status frames twice a second (machine specs once per connection),
// prints and follows every command a GUI sends, and takes console commands that set the state
// and a few faults.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Controller
{
    class Program
    {
        const int Port = 65259;
        const int PushInterval_ms = 500;

        static Printer s_printer = new Printer();
        static List<Link> s_links = new List<Link>();

        static int Main(string[] args)
        {
            IPAddress address = (args.Length > 0) ? IPAddress.Parse(args[0]) : IPAddress.Any;
            TcpListener listener = new TcpListener(address, Port);
            try
            {
                listener.Start();
            }
            catch (SocketException ex)
            {
                Console.Error.WriteLine("Controller: cannot listen on {0}:{1}: {2}", address, Port, ex.Message);
                return 1;
            }
            Console.WriteLine("Controller stand-in listening on TCP {0}:{1}; type help for commands.", address, Port);

            new Thread(() => Accept(listener)) { IsBackground = true }.Start();
            new Thread(Push) { IsBackground = true }.Start();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "quit")
                    return 0;
                string answer = s_printer.Set(line);
                if (answer != null)
                    Console.WriteLine(answer);
            }
            // No console (started in the background): run until killed.
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        static void Accept(TcpListener listener)
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Link link = new Link(client);
                Console.WriteLine("GUI connected from {0}", client.Client.RemoteEndPoint);
                lock (s_links)
                {
                    s_links.Add(link);
                    s_printer.GuiConnections = s_links.Count;
                }
                link.Send(s_printer.MachineSpecsFrame());
                new Thread(() => Receive(link)) { IsBackground = true }.Start();
            }
        }

        static void Receive(Link link)
        {
            try
            {
                byte[] cmd;
                while ((cmd = Wire.ReadCommand(link.Stream)) != null)
                {
                    List<byte[]> answers = new List<byte[]>();
                    Console.WriteLine("GUI -> {0}", s_printer.Receive(cmd, answers));
                    foreach (byte[] frame in answers)
                        link.Send(frame);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("GUI link: {0}", ex.Message);
            }
            Drop(link);
        }

        static void Push()
        {
            while (true)
            {
                Thread.Sleep(PushInterval_ms);
                s_printer.Tick();
                List<byte[]> frames = s_printer.StatusFrames();
                Link[] links;
                lock (s_links)
                    links = s_links.ToArray();
                foreach (Link link in links)
                {
                    foreach (byte[] frame in frames)
                    {
                        if (!link.Send(frame))
                        {
                            Drop(link);
                            break;
                        }
                    }
                }
            }
        }

        static void Drop(Link link)
        {
            lock (s_links)
            {
                if (!s_links.Remove(link))
                    return;
                s_printer.GuiConnections = s_links.Count;
            }
            link.Close();
            Console.WriteLine("GUI disconnected");
        }

        class Link
        {
            TcpClient m_client;
            public Stream Stream;

            public Link(TcpClient client)
            {
                m_client = client;
                m_client.NoDelay = true;
                Stream = client.GetStream();
            }

            public bool Send(byte[] frame)
            {
                try
                {
                    lock (this)
                        Stream.Write(frame, 0, frame.Length);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            public void Close()
            {
                m_client.Close();
            }
        }
    }
}
