/*
 * Drives the profile-sticker screen in-process and checks what it lists, finds, saves, previews
 * and prints. OnScreen shows the form on its own STA thread in a working directory and runs a test
 * body there. A 100 ms WinForms timer on that thread closes message boxes, records their text and
 * passes modal dialogs to OnDialog. Exceptions from the body are carried back and rethrown on the
 * test thread. Private controls and event handlers are reached by reflection through Field and
 * Handler. The print tests first run the printer setup script, then wait for a new PDF in the
 * spool directory and split its text into pages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MimeTo;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// The profile sticker screen as Main starts it (new ProfileStickerOrders, shown), against the
    /// SQL Server and ERP stand-ins and the PDF printer (stubs/printer/setup.sh). Each test runs on
    /// its own STA thread in a fresh working directory holding the shipped ProfileStickerSetting.xml;
    /// message boxes are closed from a timer and their texts kept.
    /// </summary>
    public class ProfileStickerTests
    {
        /// <summary>
        /// This is the printer queue the print tests select, and the one whose PDFs they read back.
        /// </summary>
        const string Printer = "StickerPDF";
        /// <summary>
        /// This is the seeded order day, and the same day plus two serves as a day without orders.
        /// </summary>
        static readonly DateTime OrderDay = new DateTime(2026, 12, 14);

        [Fact]
        public void LoadListsTheDaysOrdersOfThePreselectedPlantThenOfEveryPlant()
        {
            OnScreen((f, boxes) =>
            {
                // With the plant the screen preselects, one order is listed, and choosing cmbPlant
                // index 0 then lists the day's orders of every plant.
                Load(f, OrderDay);
                Assert.Equal(new[] { "000101|C00001 - Acme Roofing|QUAVIZA" }, Grid(f));
                Assert.Equal("1", Field<Label>(f, "lblTotal").Text);

                Field<ComboBox>(f, "cmbPlant").SelectedIndex = 0;
                Load(f, OrderDay);
                Assert.Equal(new[] { "000102|C00002 - Bright Builders|LAVERTON", "000101|C00001 - Acme Roofing|QUAVIZA" }, Grid(f));
                Assert.Equal("2", Field<Label>(f, "lblTotal").Text);
                // Neither load raised a message box.
                Assert.Empty(boxes);
            });
        }

        [Fact]
        public void LoadOfADayWithoutOrdersClearsTheGrid()
        {
            OnScreen((f, boxes) =>
            {
                Load(f, OrderDay);
                // The first load fills the grid, so an empty grid after the second load shows it
                // was cleared.
                Load(f, OrderDay.AddDays(2));
                Assert.Empty(Grid(f));
                Assert.Equal("0", Field<Label>(f, "lblTotal").Text);
            });
        }

        [Fact]
        public void FindStripsScannerMarksAndShowsThatOrder()
        {
            OnScreen((f, boxes) =>
            {
                TextBox search = Field<TextBox>(f, "txtSearch");
                // The scanner's ~ and @ marks around the number are stripped before the search, so
                // "~000103@" becomes "000103".
                search.Text = "~000103@";
                Handler(f, "btnSearch_Click");
                Assert.Equal("000103", search.Text);
                Assert.Equal(new[] { "000103|C00003 - Coast Cladding|QUAVIZA" }, Grid(f));
            });
        }

        [Fact]
        public void FindWhenTheERPCannotBeReachedShowsWhyAndTheScreenStays()
        {
            string saved = KF_BAL.Myob.Settings.AcumaticaBaseUrl;
            try
            {
                // The base URL is a static setting, so it is pointed at a closed port here and
                // restored in finally.
                KF_BAL.Myob.Settings.AcumaticaBaseUrl = "http://127.0.0.1:1/";
                OnScreen((f, boxes) =>
                {
                    Field<TextBox>(f, "txtSearch").Text = "000103";
                    Handler(f, "btnSearch_Click");
                    // Exactly one box is shown, it names the refused connection, and the grid
                    // stays empty.
                    Assert.Contains("refused", Assert.Single(boxes));
                    Assert.Empty(Grid(f));
                });
            }
            finally
            {
                KF_BAL.Myob.Settings.AcumaticaBaseUrl = saved;
            }
        }

        [Fact]
        public void SetThisPrinterIsSavedAndSelectedByTheNextScreen()
        {
            // Both screens share this directory, so the second one reads the settings file the
            // first one saved.
            string dir = WorkDir();
            OnScreen((f, boxes) =>
            {
                // No printer is selected at first, so the first click only asks for one.
                Assert.Null(Field<ComboBox>(f, "cmboprinters").SelectedItem);
                Handler(f, "btnPrinter_Click");
                Assert.Equal(new[] { "Please Select Printer" }, boxes);

                Field<ComboBox>(f, "cmboprinters").SelectedItem = Printer;
                Handler(f, "btnPrinter_Click");
                Assert.Equal("Set Printer successfully!", boxes.Last());
            }, dir);
            // Saving writes ProfileStickerSetting.xml.config beside the shipped file, with the
            // printer name in a value attribute.
            Assert.Contains("value=\"" + Printer + "\"", File.ReadAllText(Path.Combine(dir, "ProfileStickerSetting.xml.config")));

            // A new screen in the same directory preselects the saved printer.
            OnScreen((f, boxes) => Assert.Equal(Printer, Field<ComboBox>(f, "cmboprinters").SelectedItem), dir);
            // This test created dir itself, so it deletes it.
            Directory.Delete(dir, true);
        }

        [Fact]
        public void PrintOfAnOrderWith3And2PiecesGivesFiveStickersOnThePDFPrinter()
        {
            SetUpPrinter();
            // Listing the PDFs that exist before printing lets the new file be told apart from
            // older ones.
            string[] before = Pdfs();
            OnScreen((f, boxes) =>
            {
                Load(f, OrderDay);
                Field<ComboBox>(f, "cmboprinters").SelectedItem = Printer;
                Handler(f, "btnPrint_Click");
                Assert.Empty(boxes);
                Assert.Equal("2 Order(s) sent " + Printer + " for printing ! ", Field<Label>(f, "lblprintmsg").Text);
                // Print sends straight to the printer, so no PFPrint form stays open.
                Assert.Empty(Application.OpenForms.OfType<PFPrint>());
            });

            string[] pages = PrintedPages(before, "*000101001*");
            Assert.Equal(5, pages.Length);
            for (int i = 0; i < 5; i++)
            {
                Assert.Contains((i + 1) + "/5", pages[i]);
                Assert.Contains(i < 3 ? "*000101001*" : "*000101002*", pages[i]);
                Assert.Contains("PO-7781", pages[i]);
                Assert.Contains("14/12/2026", pages[i]);
            }
        }

        [Fact]
        public void PrintWithoutAPrinterAsksForOne()
        {
            OnScreen((f, boxes) =>
            {
                Load(f, OrderDay);
                Handler(f, "btnPrint_Click");
                // Without a selected printer, Print only shows one box and opens no preview.
                Assert.Equal(new[] { "Please Select a Printer!" }, boxes);
                Assert.Empty(Application.OpenForms.OfType<PFPrint>());
            });
        }

        /// <summary>
        /// Preview leaves PFPrint open, so the rows FunPrint built can be read: one per piece, the
        /// pieces of all lines summed, the counter running across lines, the line without pieces
        /// left out, the barcode text made of order and line number.
        /// </summary>
        [Fact]
        public void PreviewGetsOneStickerPerPieceCountedAcrossTheLines()
        {
            SetUpPrinter();
            OnScreen((f, boxes) =>
            {
                Load(f, OrderDay);
                Field<ComboBox>(f, "cmboprinters").SelectedItem = Printer;
                Handler(f, "btnPrintPreview_Click");
                // Single also asserts that exactly one preview form is open.
                PFPrint preview = Application.OpenForms.OfType<PFPrint>().Single();
                Assert.True(preview.Visible);
                // dtStickers is read from the preview by reflection.
                DataTable stickers = Field<DataTable>(preview, "dtStickers");
                Assert.Equal(new[] { "1/5", "2/5", "3/5", "4/5", "5/5" }, Column(stickers, "RowData"));
                Assert.Equal(new[] { "1", "1", "1", "2", "2" }, Column(stickers, "LineNbr"));
                Assert.Equal(new[] { "*000101001*", "*000101001*", "*000101001*", "*000101002*", "*000101002*" }, Column(stickers, "OrderNo"));
                Assert.All(Column(stickers, "TotalPieces"), t => Assert.Equal("5", t));
                Assert.All(Column(stickers, "Name"), t => Assert.Equal("Acme Roofing", t));
                // The DELIVERY line has no pieces, so it yields no sticker.
                Assert.DoesNotContain("DELIVERY", Column(stickers, "InventoryId"));
            });
        }

        [Fact]
        public void ViewOrderDetailsShowsTheOrdersLines()
        {
            // These are captured outside the body because the dialog is read inside the timer,
            // while Handler is still blocked on the modal loop.
            List<string> lines = null;
            string title = null;
            OnScreen((f, boxes) =>
            {
                Load(f, OrderDay);
                lines = null;
                // The dialog is modal: read and close it from the timer while it is up.
                OnDialog = d =>
                {
                    // The timer keeps ticking every 100 ms while the dialog is up, and the lines
                    // != null check makes it read and close the dialog only once.
                    if (!(d is ProfileStickerOrderLine) || lines != null) return;
                    title = d.Text;
                    DataGridView grid = Field<DataGridView>(d, "dgvOrderLines");
                    // Each row's cells are joined with "|", and Convert.ToString turns a null cell
                    // into "". That is why the delivery line ends in "||".
                    lines = grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)))).ToList();
                    d.Close();
                };
                // The handler shows the dialog modally and returns only after the timer closes it.
                Handler(f, "itemOrderView_Click");
                Assert.Empty(boxes);
            });
            Assert.Equal("View Order Details", title);
            Assert.Equal(new[] { "1|PROF-100|Profile 100mm|3|3|2.4", "2|PROF-150|Profile 150mm|2|2|3.6", "3|DELIVERY|Delivery charge|1||" }, lines);
        }

        // ---- helpers ----

        static Action<Form> OnDialog;

        /// <summary>
        /// Runs body against a shown ProfileStickerOrders on a fresh STA thread, in dir (or in a
        /// WorkDir of its own, removed afterwards), within 90 seconds. A timer on that
        /// thread closes message boxes (their texts go to the list body gets) and hands other open
        /// forms to OnDialog.
        /// </summary>
        static void OnScreen(Action<ProfileStickerOrders, List<string>> body, string dir = null)
        {
            // The current directory is process-wide, so it is changed only on the form thread and
            // set back in finally.
            string oldDir = Environment.CurrentDirectory;
            bool ownDir = dir == null;
            if (ownDir) dir = WorkDir();
            // The body's exception is kept here and rethrown after Join, so the assertion fails
            // the test on its own thread.
            Exception failure = null;
            Thread t = new Thread(() =>
            {
                List<string> boxes = new List<string>();
                // A WinForms timer ticks on the thread that created it whenever a message loop
                // runs there, including a modal dialog's loop, so it can close boxes the body is
                // blocked on.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (open.GetType().Name == "MessageBoxForm")
                        {
                            // Message boxes are matched by the internal type name MessageBoxForm,
                            // and their text is read from that type's private msgbox_text field.
                            boxes.Add((string)open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open));
                            open.Close();
                        }
                        else if (OnDialog != null && open.Modal)
                        {
                            // Other modal forms go to OnDialog, while non-modal forms, including
                            // the main screen, are left alone.
                            OnDialog(open);
                        }
                    }
                };
                timer.Start();
                ProfileStickerOrders form = null;
                try
                {
                    Environment.CurrentDirectory = dir;
                    form = new ProfileStickerOrders();
                    form.Show();
                    // DoEvents lets the form finish loading and painting before the body touches
                    // its controls.
                    Application.DoEvents();
                    body(form, boxes);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                finally
                {
                    timer.Stop();
                    // OnDialog is static, so it is cleared for the next test.
                    OnDialog = null;
                    // Every form still open on the thread is disposed, including a preview and the
                    // main screen, so none outlives the test.
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Dispose();
                    Environment.CurrentDirectory = oldDir;
                }
            });
            t.SetApartmentState(ApartmentState.STA);
            // As a background thread, a hung screen cannot keep the process alive once the
            // 90-second Join gives up.
            t.IsBackground = true;
            t.Start();
            Assert.True(t.Join(TimeSpan.FromSeconds(90)), "the sticker screen did not finish within 90 seconds");
            // The directory is removed only after the thread has finished with it.
            if (ownDir) Directory.Delete(dir, true);
            // Wrapping the failure keeps the original exception, with its stack trace, as
            // InnerException.
            if (failure != null) throw new Exception(failure.Message, failure);
        }

        /// <summary>A new working directory holding the shipped ProfileStickerSetting.xml.</summary>
        static string WorkDir()
        {
            // A GUID in the name keeps each test's directory separate.
            string dir = Path.Combine(Path.GetTempPath(), "sticker-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The settings file is copied from the test output directory.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProfileStickerSetting.xml"), Path.Combine(dir, "ProfileStickerSetting.xml"));
            return dir;
        }

        static void Load(ProfileStickerOrders f, DateTime day)
        {
            // Sets the date picker, then clicks Load through its private handler.
            Field<DateTimePicker>(f, "txtStartDate").Value = day;
            Handler(f, "btnLoad_Click");
        }

        /// <summary>The grid as "order|customer|plant" lines.</summary>
        static string[] Grid(ProfileStickerOrders f)
        {
            // Rows are read in display order, and cells are read by column name.
            return Field<DataGridView>(f, "dgvsalesrecord").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells["OrderNbr"].Value + "|" + r.Cells["CustomerName"].Value + "|" + r.Cells["Plant"].Value).ToArray();
        }

        static string[] Column(DataTable dt, string name)
        {
            return dt.Rows.Cast<DataRow>().Select(r => r[name].ToString()).ToArray();
        }

        static T Field<T>(object o, string name)
        {
            // Fields are looked up on the runtime type, public or not; for a missing name GetField
            // returns null, and GetValue then throws.
            return (T)o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Handler(Form f, string name)
        {
            // The form itself is passed as sender, and DoEvents afterwards lets queued updates run
            // before the caller asserts.
            f.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f, EventArgs.Empty });
            Application.DoEvents();
        }

        static void SetUpPrinter()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "printer", "setup.sh"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            int exitCode;
            Sh("/bin/sh '" + Path.Combine(dir, "stubs", "printer", "setup.sh") + "'", out exitCode);
            // A non-zero exit of the setup script fails the test before anything is printed.
            Assert.Equal(0, exitCode);
        }

        /// <summary>
        /// The pages of a PDF the printer wrote that is not among before and whose text holds mark,
        /// waiting up to 60 seconds for it.
        /// </summary>
        static string[] PrintedPages(string[] before, string mark)
        {
            // 120 tries, half a second apart, make up the 60-second wait.
            for (int i = 0; i < 120; i++)
            {
                foreach (string pdf in Pdfs().Except(before))
                {
                    int exitCode;
                    string text = Sh("pdftotext -layout '" + pdf + "' -", out exitCode);
                    // The text output separates pages with form feed characters, and blank pieces
                    // such as the one after the last feed are dropped.
                    if (text.Contains(mark)) return text.Split('\f').Where(p => p.Trim() != "").ToArray();
                }
                Thread.Sleep(500);
            }
            throw new Exception("no new PDF with " + mark + " in " + PdfDir);
        }

        /// <summary>Where the printer writes the PDFs of this user's jobs (stubs/printer/setup.sh).</summary>
        static readonly string PdfDir = Path.Combine("/var/spool/cups-pdf", Environment.UserName);

        static string[] Pdfs()
        {
            // A missing spool directory, as before the first job, counts as no PDFs.
            return Directory.Exists(PdfDir) ? Directory.GetFiles(PdfDir, "*.pdf") : new string[0];
        }

        static string Sh(string command, out int exitCode)
        {
            // The command runs under sh -c inside double quotes, so callers quote paths with
            // single quotes.
            ProcessStartInfo psi = new ProcessStartInfo("/bin/sh", "-c \"" + command + "\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                // Standard error is read only to empty the pipe, and its text is not used.
                p.StandardError.ReadToEnd();
                // A command still running after 60 seconds fails the test.
                Assert.True(p.WaitForExit(60000), command + " did not finish");
                exitCode = p.ExitCode;
                return output;
            }
        }
    }
}
