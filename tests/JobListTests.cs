/*
 * Drives the job-list program in two ways, as a separate process and as a form inside the test.
 * The Main tests start the executable with a token through ProgramRunner and wait for a window
 * matching Title. They then check the title text, the window width (860 for the small layout) and
 * the staff label. An unknown token must end the process without any window. Scan builds a JobScan
 * form in-process, types an order number, fires the private Enter-key handler by reflection and
 * collects the job numbers the grid then lists.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using KF_BAL;
using KF_JOB_LIST;
using Xunit;

namespace BackEnd.Tests
{
    public class JobListTests
    {
        private const string Title = "Job List [|]";

        [Theory]
        [InlineData("TOKEN-JOB-7", false, "Sam Staff")]
        [InlineData("TOKEN-JOB-10", true, "Sam Staff")]
        [InlineData("", true, "Admin")]
        public void Main_OpensTheScreenTheTokenRoutesTo(string token, bool small, string staff)
        {
            // The token goes to the executable, and an empty token still opens the screen at full
            // width under the Admin label.
            using (ProgramRunner run = new ProgramRunner("KF_JOB_LIST", "KF_JOB_LIST.exe", token))
            {
                string id = run.WaitForWindow(Title);
                Assert.NotNull(id);
                Assert.Equal(GlobalCompany.Form_Title + " |  Job List | " + JobListGlobalSetup.LocalVerion, ProgramRunner.Title(id));
                // Width 860 marks the small layout, and every other case must not be exactly 860
                // wide.
                Assert.Equal(small, ProgramRunner.WindowSize(id).Width == 860);
                Assert.True(ProgramRunner.HasWindowNamed("Staff: " + staff));
            }
        }

        [Fact]
        public void Main_UnknownToken_OpensNoWindowAndEnds()
        {
            using (ProgramRunner run = new ProgramRunner("KF_JOB_LIST", "KF_JOB_LIST.exe", "TOKEN-NONE"))
            {
                // WaitForWindow gives null when no matching window shows up, and WaitForExit
                // confirms the process ends by itself.
                Assert.Null(run.WaitForWindow(Title));
                Assert.True(run.WaitForExit());
            }
        }

        /// <summary>
        /// Types the number into the order box, presses Enter, and returns the job numbers listed
        /// and the messages shown.
        /// </summary>
        private static List<string> Scan(string orderNo, List<string> jobs)
        {
            // ProgramRunner.OnScreen supplies the message list, while job numbers go into the
            // caller's jobs list because the lambda returns nothing.
            return ProgramRunner.OnScreen(() =>
            {
                using (JobScan form = new JobScan())
                {
                    ProgramRunner.Field<TextBox>(form, "txtOrderNo").Text = orderNo;
                    // The KeyPress handler is private, so it is found by reflection and called
                    // with Return as the key and a null sender.
                    typeof(JobScan).GetMethod("txtOrderNo_KeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(form, new object[] { null, new KeyPressEventArgs((char)Keys.Return) });
                    DataGridView grid = ProgramRunner.Field<DataGridView>(form, "dgvJobs");
                    for (int i = 0; i < grid.Rows.Count; i++)
                    {
                        // Cells are read through the JobNo column name, in grid row order.
                        jobs.Add(grid["JobNo", i].Value.ToString());
                    }
                }
            });
        }

        [Fact]
        public void Scan_OrderInTwoJobs_ListsBoth()
        {
            List<string> jobs = new List<string>();
            // No message is shown, and both jobs are listed in order.
            Assert.Empty(Scan("10000001", jobs));
            Assert.Equal(new[] { "J2612001", "J2612002" }, jobs);
        }

        [Theory]
        [InlineData("10000009", "Order No. [10000009] is in no job!")]
        [InlineData("1000000", "Please enter an Order No. of at least 8 digits!")]
        public void Scan_OrderInNoJobOrShortNumber_SaysSoAndListsNothing(string orderNo, string message)
        {
            List<string> jobs = new List<string>();
            Assert.Equal(new[] { message }, Scan(orderNo, jobs));
            Assert.Empty(jobs);
        }

        [Fact]
        public void OrderStatusMessages_NameTheOrderAndTheStatusInCapitals()
        {
            // The order number and the status are both set in capitals inside brackets; the first
            // text has two spaces before CURRENT.
            Assert.Equal("THIS ORDER NO. [10000001]  CURRENT STATUS IS- [ROLLED] . CAN NOT GO BACK TO THE STATUS!", JobListGlobalSetup.MessageExists("10000001", "Rolled"));
            Assert.Equal("THIS ORDER NO. [10000001] IS ALREADY IN [PUT AWAY] JOB.", JobListGlobalSetup.MessageExistsAlready("10000001", "Put away"));
        }
    }
}
