/*
 * Test helpers that reset the program's shared state, open the room list window and reach into it
 * by reflection, answer modal dialogs and pump the message loop. Reset closes a still-open list
 * first, writes clfsType under HKCU\SOFTWARE\clfplatform and a four-line serveraddr.txt. It then
 * seeds receivedMessages with one loopback endpoint per message, on ports from 40000 up, so each
 * message counts as a distinct sender to KeepMessage. Field reads private fields and Raise calls
 * protected On* methods by name; an absent name makes GetField or GetMethod return null and the
 * call throws a NullReferenceException.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Client;
using ClientUI;
using Microsoft.Win32;
using User;

namespace Client.Tests
{
    // Puts the program's statics, its client type and serveraddr.txt (grade 1, class 1) back as at a start.
    static class Classroom
    {
        public static void Reset(string clfsType, params string[] messages)
        {
            BroadCastReceive open = OpenList();
            if (open != null)
                open.Close();
            Registry.CurrentUser.CreateSubKey(@"SOFTWARE\clfplatform").SetValue("clfsType", clfsType);
            File.WriteAllLines(Program.serveraddrPath, new[] { "", "", "1", "1" });
            ClientMainForm.receivedMessages.Clear();
            for (int i = 0; i < messages.Length; i++)
                ClientMainForm.receivedMessages.Add(Tuple.Create(messages[i], new IPEndPoint(IPAddress.Loopback, 40000 + i)));
            ClientMainForm.broadCastReceiveFormDisabled = false;
            BroadCastReceive.closeys = false;
            IXLARIA.CmdLogin.CLASSIMSINAME = "";
        }

        // A list closed during its own Load stays in Mono's OpenForms, disposed.
        public static BroadCastReceive OpenList()
        {
            return Application.OpenForms.OfType<BroadCastReceive>().FirstOrDefault(form => !form.IsDisposed);
        }

        public static BroadCastReceive ShowList()
        {
            BroadCastReceive form = new BroadCastReceive();
            // Show runs Load synchronously, so a list that takes a room or closes itself during
            // load is already disposed when this returns.
            form.Show();
            return form;
        }

        public static T Field<T>(BroadCastReceive form, string name)
        {
            return (T)typeof(BroadCastReceive).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static void Raise(object control, string method)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        // Answers each dialog that the action opens: types the text into its box and presses OK, or closes a message.
        public static void Answering(string text, Action action)
        {
            // The timer runs on the UI thread, so its ticks only fire while the action's modal
            // dialog pumps messages. Setting DialogResult ends that ShowDialog, and disposing the
            // timer after the action stops further ticks.
            using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                answer.Tick += delegate
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList())
                    {
                        TextBox box = dialog.Controls.OfType<TextBox>().FirstOrDefault();
                        if (box != null)
                            box.Text = text;
                        dialog.DialogResult = box != null ? DialogResult.OK : DialogResult.Cancel;
                    }
                };
                answer.Start();
                action();
            }
        }

        public static void PumpUntil(Func<bool> done)
        {
            // Gives up after five seconds, so a lost datagram fails the following assert instead
            // of hanging the run.
            DateTime until = DateTime.Now.AddSeconds(5);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
