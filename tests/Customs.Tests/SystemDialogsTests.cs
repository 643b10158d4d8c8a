/*
 * Drives the system pages' own dialogs end to end. Each test hosts a UserSystem or UserHelpTool
 * page, or the main FrmFrame, in a shown form. It gives WhenOpen the steps that fill and submit
 * the dialog a button opens, clicks that button, and then checks the result away from the UI: a
 * file left by the local SMTP sink, the INI settings, logins through CallService, a decoded
 * barcode image, or the server's backup folder. The constructor switches to a copy of the shipped
 * INI and logs in, and Dispose switches back, so every test starts from the same settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Customs.Public;
using customs;
using customs.setsystem;
using customs_bll;
using GlobaVariable;
using Xunit;
using static Customs.Tests.UiSupport;
using BaseOp = Customs.Public.BaseOp;

namespace Customs.Tests
{
    // The pages' own dialogs of UserSystem, UserHelpTool and the main window's menu (issue 8, first
    // half), behind the licence check: Var as CallService.Login (99) and GetOrgInfo leave it.
    [Collection("server")]
    public class SystemDialogsTests : IDisposable
    {
        /// <summary>
        /// Kept for its DataFolder, where the backup test looks for the server's copy.
        /// </summary>
        readonly ServerFixture server;
        /// <summary>
        /// The INI path that was in use before the copy, handed back to UseIni in Dispose.
        /// </summary>
        readonly string shippedIni;

        public SystemDialogsTests(ServerFixture server)
        {
            this.server = server;
            // Each test works on a copy of the shipped OrderP.ini.
            shippedIni = UseIni(ShippedIni());
            LoggedIn();
            // Rebuilt for every test, holding only rows named after the two page buttons that
            // tests click by those exact names, Btn_DatabaseBackup and Btn_UpPrograme.
            Var.Roletable = new DataTable();
            Var.Roletable.Columns.Add("menuname");
            foreach (string name in new[] { "Btn_DatabaseBackup", "Btn_UpPrograme" })
                Var.Roletable.Rows.Add(name);
        }

        /// <summary>
        /// xUnit makes a new instance for each test and disposes it afterwards, so the shipped INI
        /// is back in use even when a test fails.
        /// </summary>
        public void Dispose()
        {
            UseIni(shippedIni);
        }

        /// <summary>
        /// Pumping messages after the click lets anything the handler posted run before the test
        /// asserts on it.
        /// </summary>
        static void Click(object owner, string button)
        {
            Field<Button>(owner, button).PerformClick();
            Application.DoEvents();
        }

        static void Type(object owner, string box, string text)
        {
            // Sets Text through the Control base, so text boxes and other input controls share one
            // helper.
            Field<Control>(owner, box).Text = text;
        }

        // A page inside a shown form, as the main window's tab holds it.
        static Form Host(UserControl page)
        {
            // The page goes into a plain form rather than the main window, so a test only builds
            // the page under test.
            Form host = new Form { Size = new Size(1000, 700) };
            host.Controls.Add(page);
            // Showing the host and pumping messages lets the page create its handle and run its
            // load code before the test clicks anything.
            host.Show();
            Application.DoEvents();
            return host;
        }

        static string TempFolder()
        {
            // A GUID in "N" form makes every folder new and empty, so Assert.Single on a mailbox
            // sees only this test's mail.
            string folder = Path.Combine(Path.GetTempPath(), "customs-dialogs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void MailAccountSetThenAMailSentArrivesWithItsSubject()
        {
            string mailbox = TempFolder();
            // Port 0 lets the system pick a free port, and the chosen port is read back from
            // LocalEndpoint for the dialog.
            TcpListener smtp = SmtpSink.SmtpSink.Start(0, mailbox);
            Form system = Host(new UserSystem());
            Form tools = Host(new UserHelpTool());
            try
            {
                // The steps are handed over before the click that opens the dialog, because the
                // click does not come back until the dialog has done its work.
                WhenOpen<FrmSetEmail>(f =>
                {
                    Type(f, "Txt_Smtp", "127.0.0.1");
                    Type(f, "Txt_Port", ((System.Net.IPEndPoint)smtp.LocalEndpoint).Port.ToString());
                    Type(f, "Txt_User", "clerk");
                    Type(f, "Txt_Pwd", "secret");
                    Type(f, "Txt_From", "clerk@example.com");
                    Click(f, "Btn_Save");
                });
                // Btn_1notctr opens the mail settings dialog, and saving it must have written the
                // SMTP host into the INI.
                Click(system.Controls[0], "Btn_1notctr");
                Assert.Equal("127.0.0.1", BaseOp.ReadIniData("Mail", "Smtp", ""));

                WhenOpen<FrmSendMail>(f =>
                {
                    Type(f, "Txt_To", "buyer@example.com");
                    Type(f, "Txt_Subject", "Invoice 42 shipped");
                    Type(f, "Txt_Content", "The goods left today.");
                    Click(f, "Btn_Send");
                });
                // Btn_2 on the help tool page opens the send dialog, which then sends through the
                // sink set up above.
                Click(tools.Controls[0], "Btn_2");

                // Exactly one file in the fresh mailbox means exactly one message reached the
                // sink.
                string mail = File.ReadAllText(Assert.Single(Directory.GetFiles(mailbox)));
                Assert.Contains("Subject: Invoice 42 shipped", mail);
                Assert.Contains("To: buyer@example.com", mail);
                Assert.Contains("From: clerk@example.com", mail);
                // After a successful send the dialog has closed itself.
                Assert.Empty(Application.OpenForms.OfType<FrmSendMail>());
            }
            finally
            {
                // The listener is stopped even when an assertion fails, so its port is not left
                // open for later tests.
                smtp.Stop();
                system.Close();
                tools.Close();
            }
        }

        [Fact]
        public void FeedbackFromTheMainWindowsMenuReachesTheSuppliersAddress()
        {
            string mailbox = TempFolder();
            TcpListener smtp = SmtpSink.SmtpSink.Start(0, mailbox);
            // The mail settings are written straight to the INI here, not through the dialog, and
            // no user or password is set.
            BaseOp.WriteIniData("Mail", "Smtp", "127.0.0.1");
            BaseOp.WriteIniData("Mail", "Port", ((System.Net.IPEndPoint)smtp.LocalEndpoint).Port.ToString());
            BaseOp.WriteIniData("Mail", "From", "clerk@example.com");
            // The supplier address comes from the shipped INI's Other section, and it must not be
            // empty, or the To check below would prove nothing.
            string supplier = BaseOp.ReadIniData("Other", "Email", "");
            Assert.NotEqual("", supplier);
            FrmFrame frame = new FrmFrame();
            frame.Show();
            Application.DoEvents();
            try
            {
                WhenOpen<FrmFeedback>(f =>
                {
                    Type(f, "Txt_Subject", "Report prints blank");
                    Type(f, "Txt_Content", "The fee report shows no rows.");
                    Click(f, "Btn_Send");
                });
                // The feedback dialog opens from the main window's menu, not from a page button.
                Field<ToolStripMenuItem>(frame, "信息反馈ToolStripMenuItem").PerformClick();

                string mail = File.ReadAllText(Assert.Single(Directory.GetFiles(mailbox)));
                Assert.Contains("Subject: Report prints blank", mail);
                Assert.Contains("To: " + supplier, mail);
            }
            finally
            {
                smtp.Stop();
                frame.Close();
                frame.Dispose();
            }
        }

        [Fact]
        public void BarcodeOfTheTypedTextDecodesBackAndShowsInThePrintPreview()
        {
            Form system = Host(new UserSystem());
            try
            {
                // The barcode dialog is shown modeless and owned by the host form, so the test
                // goes on after the click and finds it in OwnedForms.
                Click(system.Controls[0], "Btn_BarCodenotctr");
                FrmBarCode barcode = Assert.Single(system.OwnedForms.OfType<FrmBarCode>());
                Type(barcode, "Txt_Code", "CUS-2024-0042");
                Click(barcode, "Btn_Create");
                Image image = Field<PictureBox>(barcode, "Pic_Code").Image;
                // Reading the picture back with ZXing proves that the image encodes exactly the
                // typed text.
                Assert.Equal("CUS-2024-0042", new ZXing.BarcodeReader().Decode((Bitmap)image).Text);

                // The preview draws the page (with no printer Mono shows an error instead).
                int pages = 0;
                // Inside the preview, a handler counts printed pages and InvalidatePreview forces
                // a render. A one-shot timer then closes the dialog after one second so that the
                // Print click can return.
                WhenOpen<PrintPreviewDialog>(p =>
                {
                    p.Document.PrintPage += (s, e) => pages++;
                    p.PrintPreviewControl.InvalidatePreview();
                    // A Windows Forms timer ticks on the UI thread, so closing the dialog from its
                    // tick is allowed; disposing it in the tick makes it fire only once.
                    Timer later = new Timer { Interval = 1000 };
                    later.Tick += (s, e) => { later.Dispose(); p.Close(); };
                    later.Start();
                });
                // No message box during printing and exactly one page drawn means the preview
                // rendered without an error.
                Assert.Empty(Messages(() => Click(barcode, "Btn_Print")));
                Assert.Equal(1, pages);
                barcode.Close();
            }
            finally
            {
                system.Close();
            }
        }

        [Fact]
        public void ASealedAccountCannotLogInAndAReopenedOneCan()
        {
            CallService cs = new CallService();
            // User 901 starts with userstatus '1', so only the seal and reopen clicks below change
            // whether it can log in.
            cs.ExecuteSql("insert into uf_tab_user (userid, userno, username, password, userstatus, workgroupid, ifaudit, iftab, ifdel)"
                + " values (901, 'sealtest', 'Seal Test', 'pw', '1', 1, '0', '0', '0')");
            Form system = Host(new UserSystem());
            try
            {
                Click(system.Controls[0], "Btn_sealnotctr");
                FrmSeal seal = Assert.Single(system.OwnedForms.OfType<FrmSeal>());
                // Lets the seal form fill its grid before the test searches the grid's rows.
                Application.DoEvents();
                DataGridView grid = Field<DataGridView>(seal, "Dgv_User");
                // Making a cell of that row current selects the row that Btn_Seal and Btn_Open act
                // on.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["userno"].Value == "sealtest").Cells["userno"];

                Click(seal, "Btn_Seal");
                // Login answers 0 while the account is sealed and 99 again once it is reopened.
                Assert.Equal(0, cs.Login("sealtest", "pw"));
                Click(seal, "Btn_Open");
                Assert.Equal(99, cs.Login("sealtest", "pw"));
                seal.Close();
            }
            finally
            {
                system.Close();
            }
        }

        [Fact]
        public void AnUploadedProgramFileCountsTheVersionUpAndDownloadsAgain()
        {
            CallService cs = new CallService();
            // The version before the upload; the upload must raise it by exactly one.
            int before = cs.GetVersion();
            string folder = TempFolder();
            string program = Path.Combine(folder, "customs-new.exe");
            // A fixed seed gives the same 70000 bytes on every run, and random content makes the
            // byte-for-byte comparison after the download meaningful.
            byte[] bytes = new byte[70000];
            new Random(8).NextBytes(bytes);
            File.WriteAllBytes(program, bytes);
            UserSystem page = new UserSystem();
            Form system = Host(page);
            try
            {
                WhenOpen<FrmFileup>(f =>
                {
                    Type(f, "Txt_File", program);
                    Click(f, "Btn_Up");
                });
                // Clicked by its own name, one of the two names held in Var.Roletable.
                Click(page, "Btn_UpPrograme");
                Assert.Equal(before + 1, cs.GetVersion());

                // button1_Click (Download program file) is wired to no button.
                page.GetType().GetMethod("button1_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { page, EventArgs.Empty });
                Application.DoEvents();
                FrmUrlDown down = Assert.Single(Application.OpenForms.OfType<FrmUrlDown>());
                // The label shows the new version number after its fixed prefix, for example
                // before 5 gives "版本：6".
                Assert.Equal("版本：" + (before + 1), Field<Label>(down, "Lbl_Version").Text);
                string saved = Path.Combine(folder, "downloaded.exe");
                Type(down, "Txt_Path", saved);
                Click(down, "Btn_Down");
                Assert.Equal(bytes, File.ReadAllBytes(saved));
                // After saving the file the download form closes itself.
                Assert.Empty(Application.OpenForms.OfType<FrmUrlDown>());
            }
            finally
            {
                system.Close();
            }
        }

        [Fact]
        public void DatabaseBackupLeavesADatedCopyOnTheServersSide()
        {
            string backups = Path.Combine(server.DataFolder, "backup");
            // The count before the click, taken as 0 when the backup folder does not exist yet.
            int before = Directory.Exists(backups) ? Directory.GetFiles(backups).Length : 0;
            UserSystem page = new UserSystem();
            Form system = Host(page);
            try
            {
                // The backup must show exactly one message, and that message ends with the name of
                // the new file.
                string message = Assert.Single(Messages(() => Click(page, "Btn_DatabaseBackup")));
                string file = Directory.GetFiles(backups).Single(f => message.EndsWith(Path.GetFileName(f)));
                // The name is customs_ followed by fourteen digits, with a .db extension.
                Assert.Matches(@"customs_\d{14}\.db$", file);
                Assert.Equal(before + 1, Directory.GetFiles(backups).Length);
                // The first 15 bytes are the SQLite file header text, so the copy is a real SQLite
                // database.
                Assert.Equal("SQLite format 3", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(file), 0, 15));
            }
            finally
            {
                system.Close();
            }
        }

        [Fact]
        public void EachDialogRefusesAnEmptyFieldWithAMessageAndStaysOpen()
        {
            // Each new dialog is paired with the button that submits it, and every field is left
            // as it was when the dialog opened.
            var cases = new (Form form, string button)[] {
                (new FrmSetEmail(), "Btn_Save"), (new FrmSendMail(), "Btn_Send"), (new FrmFeedback(), "Btn_Send"),
                (new FrmBarCode(), "Btn_Create"), (new FrmFileup(), "Btn_Up"), (new FrmUrlDown(), "Btn_Down") };
            // Read before the loop so the end can check that the refused save of the mail settings
            // wrote nothing.
            string smtp = BaseOp.ReadIniData("Mail", "Smtp", "");
            foreach (var c in cases)
            {
                c.form.Show();
                Application.DoEvents();
                // Txt_Smtp is set to a single space, so this case also checks that a blank-only
                // field counts as empty.
                if (c.form is FrmSetEmail) Type(c.form, "Txt_Smtp", " ");
                // Exactly one message per refusal, and the form's Name in the failure text tells
                // which dialog stayed closed or showed no message.
                Assert.Single(Messages(() => Click(c.form, c.button)));
                Assert.True(c.form.Visible, c.form.Name);
                c.form.Close();
            }
            Assert.Equal(smtp, BaseOp.ReadIniData("Mail", "Smtp", ""));
        }

        [Fact]
        public void AMailThatCannotBeSentShowsTheErrorAndTheFormStays()
        {
            // Binding port 0, reading the port and stopping at once gives a port that nothing
            // listens on, so the connection is refused.
            TcpListener closed = new TcpListener(System.Net.IPAddress.Loopback, 0);
            closed.Start();
            int port = ((System.Net.IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            BaseOp.WriteIniData("Mail", "Smtp", "127.0.0.1");
            BaseOp.WriteIniData("Mail", "Port", port.ToString());
            FrmSendMail send = new FrmSendMail();
            send.Show();
            Type(send, "Txt_To", "buyer@example.com");
            // The send error is reported in one message that starts with "发送失败", and the form
            // stays open for another try.
            Assert.StartsWith("发送失败", Assert.Single(Messages(() => Click(send, "Btn_Send"))));
            Assert.True(send.Visible);
            send.Close();
        }
    }
}
