/*
 * Drives the room list window directly, with the shared statics reset by Classroom before each
 * case. One test checks which announced rooms are listed for each client type, and that a timer
 * tick picks up a later announcement. Another selects a room, answers the password prompt, and
 * checks serveraddr.txt, CmdLogin.CLASSIMSINAME and the closing of the window. The last checks
 * that a room matching the configured grade and class is taken without a click. The "forms"
 * collection keeps these tests from running in parallel with ReceiveTests, which share the same
 * statics.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using ClientUI;
using User;
using Xunit;

namespace Client.Tests
{
    [Collection("forms")]
    public class BroadCastReceiveTests
    {
        /// <summary>
        /// Announcements have four '@'-separated fields: the second holds the password, the third
        /// is the listed text and the fourth becomes the item's Tag.
        /// </summary>
        const string science = "t1@@과학실/수업중@10.0.0.5:7000/과학";
        const string music = "t2@@음악실/수업중@10.0.0.6:7000/음악";
        const string ended = "t3@@미술실/종료요청@10.0.0.7:7000/미술";

        [Theory]
        [InlineData("1", new[] { "과학실/수업중" }, new[] { "과학실/수업중", "음악실/수업중" })]
        [InlineData("2", new[] { "과학실/수업중", "미술실/종료요청" }, new[] { "과학실/수업중", "미술실/종료요청", "음악실/수업중" })]
        public void ListsHeldRoomsAndRefreshesThem(string clfsType, string[] shown, string[] refreshed)
        {
            // With type "1" only the science room is listed, and type "2" adds the ended room; the
            // 2학년3반 room is listed for neither type.
            Classroom.Reset(clfsType, science, ended, "t5@@2학년3반@10.0.0.8:7000/2-3");
            BroadCastReceive form = Classroom.ShowList();
            ListView rooms = Classroom.Field<ListView>(form, "LV_BD");
            Assert.Equal(shown, rooms.Items.Cast<ListViewItem>().Select(item => item.Text));
            Assert.Equal("10.0.0.5:7000/과학", rooms.Items[0].Tag);
            Assert.InRange(form.Controls["BTN_CLOSE"].Bottom, 0, form.ClientSize.Height);

            ClientMainForm.receivedMessages.Add(Tuple.Create(music, new IPEndPoint(IPAddress.Loopback, 40009)));
            Classroom.Raise(Classroom.Field<Timer>(form, "timer1"), "OnTick");
            // Only the set of rooms after the tick is asserted, so the texts are sorted before
            // comparing.
            Assert.Equal(refreshed, rooms.Items.Cast<ListViewItem>().Select(item => item.Text).OrderBy(text => text));
            Assert.False(form.IsDisposed);
            form.Close();
        }

        // The password asked for is the chosen room's, not the last announcement's.
        [Theory]
        [InlineData("", "", 1, "10.0.0.6:7000/음악", "음악실/수업중")]
        [InlineData("pw1", "pw2", 0, "10.0.0.5:7000/과학", "과학실/수업중")]
        public void ChoosingARoomWritesItAndCloses(string sciencePassword, string musicPassword, int chosen, string line0, string classId)
        {
            Classroom.Reset("1", "t1@" + sciencePassword + "@과학실/수업중@10.0.0.5:7000/과학", "t2@" + musicPassword + "@음악실/수업중@10.0.0.6:7000/음악");
            BroadCastReceive form = Classroom.ShowList();
            ListView rooms = Classroom.Field<ListView>(form, "LV_BD");
            rooms.Items[chosen].Selected = true;
            // The typed answer is always the science password, which matches the chosen room in
            // both rows: "" for music in the first row, "pw1" for science in the second.
            Classroom.Answering(sciencePassword, () => Classroom.Raise(rooms, "OnDoubleClick"));

            Assert.Equal(new[] { line0, "", "1", "1" }, File.ReadAllLines(Program.serveraddrPath));
            Assert.Equal(classId, IXLARIA.CmdLogin.CLASSIMSINAME);
            Assert.True(form.IsDisposed);
            Assert.True(BroadCastReceive.closeys);
        }

        [Theory]
        [InlineData("1", "1학년1반", "10.0.0.9:7000/1-1")]
        [InlineData("1", "2학년3반", "")]
        [InlineData("2", "1학년1반", "10.0.0.9:7000/1-1")]
        public void OwnGradeAndClassIsTakenWithoutAClick(string clfsType, string room, string line0)
        {
            Classroom.Reset(clfsType, "t4@@" + room + "@10.0.0.9:7000/1-1");
            BroadCastReceive form = Classroom.ShowList();

            Assert.Equal(new[] { line0, "", "1", "1" }, File.ReadAllLines(Program.serveraddrPath));
            Assert.True(form.IsDisposed);
            Assert.False(Classroom.Field<Timer>(form, "timer1").Enabled);
        }
    }
}
