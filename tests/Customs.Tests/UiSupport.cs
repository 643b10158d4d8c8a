using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using customs_bll;
using GlobaVariable;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Customs.Tests
{
    /// <summary>
    /// What the tests of forms share: private fields, the buttons under a control, modal forms and
    /// message boxes worked from a timer on the test's own thread, OrderP.ini's path, and Var as the
    /// login leaves it behind the licence check.
    /// </summary>
    static class UiSupport
    {
        /// <summary>A field of owner's type or of one of its bases, whatever its access (a form's controls are private).</summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null)
                {
                    return (T)f.GetValue(owner);
                }
            }
            throw new MissingFieldException(name);
        }

        public static IEnumerable<Control> Buttons(Control root)
        {
            foreach (Control c in root.Controls)
            {
                if (c is ButtonBase) yield return c;
                foreach (Control inner in Buttons(c)) yield return inner;
            }
        }

        // Runs act on the form of type T once the next action opens it (a modal one blocks that
        // action until act closes it).
        public static void WhenOpen<T>(Action<T> act) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                timer.Stop();
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        // Runs act, closing each message box it shows; the texts shown.
        public static List<string> Messages(Action act)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    texts.Add(Field<string>(box, "msgbox_text"));
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                act();
                Application.DoEvents();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }

        /// <summary>
        /// Runs open (it may show modal forms) and pumps messages until each form named in steps has
        /// come to the top of this thread's forms and been handed to its step; returns the text of
        /// every message box met. A modal form still open after 20 s is closed and the run fails.
        /// </summary>
        public static List<string> Drive(Action open, params (string form, Action<Form> act)[] steps)
        {
            List<string> said = new List<string>();
            int next = 0;
            bool busy = false;
            DateTime until = DateTime.Now.AddSeconds(20);
            using (Timer timer = new Timer { Interval = 30 })
            {
                timer.Tick += delegate
                {
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => !f.InvokeRequired && f.Visible);
                    if (DateTime.Now > until && top != null && top.Modal)
                        top.Close();
                    if (busy || next >= steps.Length || top == null || top.GetType().Name != steps[next].form)
                        return;
                    Action<Form> act = steps[next++].act;
                    busy = true;
                    top.BeginInvoke((Action)(() =>
                    {
                        busy = false;
                        if (top.GetType().Name == "MessageBoxForm")
                            said.Add(Field<string>(top, "msgbox_text"));
                        act(top);
                    }));
                };
                timer.Start();
                open();
                while ((next < steps.Length || busy) && DateTime.Now < until)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }
            if (next < steps.Length)
                throw new InvalidOperationException("step " + next + " (" + steps[next].form + ") never came; said: " + string.Join(" | ", said));
            return said;
        }

        // OrderP.ini as the program ships it (127.0.0.1, port 1102, org 0001), in a folder of its own.
        public static string ShippedIni()
        {
            string folder = Path.Combine(Path.GetTempPath(), "customs-ini-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string ini = Path.Combine(folder, "OrderP.ini");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OrderP.ini"), ini);
            return ini;
        }

        // OparateIni keeps OrderP.ini beside the program (Application.StartupPath), which under the
        // test host is the host's folder: points it at ini instead; the path it had.
        public static string UseIni(string ini)
        {
            FieldInfo iniFile = typeof(OparateIni).GetField("iniFilePath", BindingFlags.NonPublic | BindingFlags.Static);
            string old = (string)iniFile.GetValue(null);
            iniFile.SetValue(null, ini);
            return old;
        }

        // A document in the shape of a class's Ini* methods (its master and, unless null, its detail
        // table), as InsertRow/AddRow would give it but for their hidden GetServerDate.
        public static DataSet NewSet(Action<DataTable> master, Action<DataTable> detail)
        {
            DataSet ds = new DataSet();
            master(ds.Tables.Add());
            if (detail != null) detail(ds.Tables.Add());
            return ds;
        }

        // A row of t with these column names and values, added.
        public static DataRow Add(DataTable t, params object[] nameValues)
        {
            DataRow r = t.NewRow();
            for (int i = 0; i < nameValues.Length; i += 2) r[(string)nameValues[i]] = nameValues[i + 1];
            t.Rows.Add(r);
            return r;
        }

        // Var as CallService.Login (it answers 99: not registered, the licence stays) and GetOrgInfo leave it.
        public static CallService LoggedIn()
        {
            CallService cs = new CallService();
            Assert.Equal(99, cs.Login("admin", "admin"));
            Var.Orgno = "0001";
            cs.GetOrgInfo();
            return cs;
        }
    }
}
