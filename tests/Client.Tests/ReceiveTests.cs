/*
 * Sends real UDP datagrams to the broadcast port over loopback, then pumps the UI thread until the
 * main form's listener has acted on them. The static constructor shows one ClientMainForm for the
 * whole run, and the "forms" collection keeps these tests serial with BroadCastReceiveTests. The
 * cases check that an announcement opens the list with its room. They check that an ended room
 * alone leaves no list open, yet a later room from another socket opens one. Repeated and then
 * changed text from one socket must leave a single entry holding the latest text. Pressing close
 * sets the disabled flag, so a new sender is stored but no list opens.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using ClientUI;
using User;
using Xunit;

namespace Client.Tests
{
    [Collection("forms")]
    public class ReceiveTests
    {
        // One main window for the whole run: it binds the broadcast port.
        static ReceiveTests()
        {
            new ClientMainForm().Show();
        }

        static void Send(UdpClient admin, string announcement)
        {
            byte[] data = Encoding.UTF8.GetBytes(announcement);
            admin.Send(data, data.Length, "127.0.0.1", Program.broadCastPort);
        }

        [Fact]
        public void BroadcastOpensTheListWithItsRoom()
        {
            Classroom.Reset("1");
            using (UdpClient admin = new UdpClient())
            {
                Send(admin, "t1@@과학실/수업중@10.0.0.5:7000/과학");
                Classroom.PumpUntil(() => Classroom.OpenList() != null);
            }

            Assert.Equal("t1@@과학실/수업중@10.0.0.5:7000/과학", ClientMainForm.receivedMessages.Single().Item1);
            Assert.True(ClientMainForm.openfrmys);
            Assert.Equal("과학실/수업중", Classroom.Field<ListView>(Classroom.OpenList(), "LV_BD").Items[0].Text);
        }

        [Fact]
        public void ListThatClosedItselfOpensAgainForANewRoom()
        {
            Classroom.Reset("1");
            // Each UdpClient binds its own ephemeral port, so admin and other are different
            // endpoints to KeepMessage.
            using (UdpClient admin = new UdpClient())
            using (UdpClient other = new UdpClient())
            {
                Send(admin, "t1@@미술실/종료요청@10.0.0.7:7000/미술");
                Classroom.PumpUntil(() => ClientMainForm.receivedMessages.Count == 1);
                Assert.Null(Classroom.OpenList());

                Send(other, "t2@@음악실/수업중@10.0.0.6:7000/음악");
                Classroom.PumpUntil(() => Classroom.OpenList() != null);
            }

            Assert.Equal("음악실/수업중", Classroom.Field<ListView>(Classroom.OpenList(), "LV_BD").Items[0].Text);
        }

        [Fact]
        public void NewTextFromTheSameSenderReplacesItsEarlierOne()
        {
            Classroom.Reset("1");
            using (UdpClient admin = new UdpClient())
            {
                Send(admin, "t1@@과학실/수업중@10.0.0.5:7000/과학");
                // KeepMessage drops this repeat, and the next send replaces the entry instead of
                // adding one.
                Send(admin, "t1@@과학실/수업중@10.0.0.5:7000/과학");
                Send(admin, "t1@@과학실/종료요청@10.0.0.5:7000/과학");
                Classroom.PumpUntil(() => ClientMainForm.receivedMessages.Any(message => message.Item1.Contains("종료요청")));
            }

            Assert.Equal("t1@@과학실/종료요청@10.0.0.5:7000/과학", ClientMainForm.receivedMessages.Single().Item1);
        }

        [Fact]
        public void ClosedListStaysClosedWhileDisabled()
        {
            Classroom.Reset("1");
            using (UdpClient admin = new UdpClient())
            using (UdpClient other = new UdpClient())
            {
                Send(admin, "t1@@과학실/수업중@10.0.0.5:7000/과학");
                Classroom.PumpUntil(() => Classroom.OpenList() != null);
                Classroom.Field<Button>(Classroom.OpenList(), "BTN_CLOSE").PerformClick();
                Assert.True(ClientMainForm.broadCastReceiveFormDisabled);

                Send(other, "t2@@음악실/수업중@10.0.0.6:7000/음악");
                // Waiting on the count rather than on a window, because while disabled no window
                // is expected to appear.
                Classroom.PumpUntil(() => ClientMainForm.receivedMessages.Count == 2);
            }

            Assert.Equal(2, ClientMainForm.receivedMessages.Count);
            Assert.Null(Classroom.OpenList());
        }
    }
}
