/*
 * Listens for UDP announcements and keeps the latest text from each sender in a static list that
 * the room list window reads. On Load, a background thread blocks on the broadcast port and hands
 * each datagram to the UI thread with BeginInvoke, so receivedMessages is only changed on the UI
 * thread. KeepMessage ignores a repeated text from the same endpoint, replaces a changed one and
 * appends a new sender. It then opens a BroadCastReceive window, unless one is already open, the
 * window is disabled, or BroadCastReceive.closeys is set. StartBdFormTimer lifts both blocks after
 * a minute and reopens the window if messages are waiting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using User;

namespace ClientUI
{
    public class ClientMainForm : System.Windows.Forms.Form
    {
        public static List<Tuple<string, IPEndPoint>> receivedMessages = new List<Tuple<string, IPEndPoint>>();
        public static long CHECKTM = 0;
        public static bool openfrmys = false;
        public static bool conWhile = true;
        public static bool broadCastReceiveFormDisabled = false;

        public ClientMainForm()
        {
            Text = Client.Program.programName;
            SetIconBasedOnOEM(this);
            Load += ClientMainForm_Load;
        }

        public static void SetIconBasedOnOEM(Form form)
        {
            form.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
        }

        private void ClientMainForm_Load(object sender, EventArgs e)
        {
            new Thread(ReceiveBroadCast) { IsBackground = true }.Start();
        }

        private void ReceiveBroadCast()
        {
            using (UdpClient udpClient = new UdpClient(Client.Program.broadCastPort))
            {
                // conWhile is only checked between datagrams, because Receive blocks, so clearing
                // it takes effect after the next datagram arrives.
                while (conWhile)
                {
                    IPEndPoint remote = null;
                    string receivedMessage = Encoding.UTF8.GetString(udpClient.Receive(ref remote));
                    BeginInvoke(new Action(() => KeepMessage(receivedMessage, remote)));
                }
            }
        }

        private static void KeepMessage(string receivedMessage, IPEndPoint remote)
        {
            // IPEndPoint equality compares address and port, so two sockets on one host with
            // different ports count as separate senders.
            int index = receivedMessages.FindIndex(message => message.Item2.Equals(remote));
            if (index >= 0 && receivedMessages[index].Item1 == receivedMessage)
                return;
            if (index >= 0)
                receivedMessages[index] = Tuple.Create(receivedMessage, remote);
            else
                receivedMessages.Add(Tuple.Create(receivedMessage, remote));
            OpenBroadCastReceive();
        }

        private static void OpenBroadCastReceive()
        {
            // Under Mono a list closed during its own Load stays in OpenForms, disposed.
            if (Application.OpenForms.OfType<BroadCastReceive>().Any(form => !form.IsDisposed) || broadCastReceiveFormDisabled || BroadCastReceive.closeys)
                return;
            openfrmys = true;
            new BroadCastReceive().Show();
        }

        public static void StartBdFormTimer()
        {
            System.Windows.Forms.Timer bdFormTimer = new System.Windows.Forms.Timer { Interval = 60000 };
            bdFormTimer.Tick += (sender, e) =>
            {
                // The timer disposes itself on its first tick, so it fires once, 60000 ms after
                // the call.
                bdFormTimer.Dispose();
                broadCastReceiveFormDisabled = false;
                BroadCastReceive.closeys = false;
                if (receivedMessages.Count > 0)
                    OpenBroadCastReceive();
            };
            bdFormTimer.Start();
        }
    }
}
