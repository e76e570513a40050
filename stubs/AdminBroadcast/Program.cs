// Stand-in for the teacher's (administrator's) console, which is not part of this project:
// it announces classrooms over UDP the way the client expects, and does nothing else.
// Usage: mono AdminBroadcast.exe host port "id@password@room/status@server and class information" ...
using System;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace AdminBroadcast
{
    static class Program
    {
        static void Main(string[] args)
        {
            string host = args[0];
            int port = int.Parse(args[1]);
            string[] announcements = args.Skip(2).ToArray();
            UdpClient[] senders = announcements.Select(announcement => new UdpClient { EnableBroadcast = true }).ToArray();

            Timer timer = new Timer(state => SendAll(senders, announcements, host, port), null, 0, 3000);
            Console.WriteLine("Announcing every 3 s to " + host + ":" + port + "; press Enter to end the class.");
            Console.ReadLine();
            timer.Dispose();
            SendAll(senders, announcements.Select(EndOfClass).ToArray(), host, port);
        }

        static void SendAll(UdpClient[] senders, string[] announcements, string host, int port)
        {
            for (int i = 0; i < senders.Length; i++)
            {
                byte[] data = Encoding.UTF8.GetBytes(announcements[i]);
                senders[i].Send(data, data.Length, host, port);
            }
        }

        // The end of class: the status after '/' in the room becomes 종료요청.
        static string EndOfClass(string announcement)
        {
            string[] parts = announcement.Split(new[] { '@' }, 4);
            int slash = parts[2].IndexOf('/');
            if (slash >= 0)
                parts[2] = parts[2].Substring(0, slash + 1) + "종료요청";
            return string.Join("@", parts);
        }
    }
}
