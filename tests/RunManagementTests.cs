/*
 * Tests the run-management program in two ways. The Main tests start KFRunManagement.exe with a
 * token through ProgramRunner, then check whether a window appears, its title and width, and the
 * staff label. The Load tests build KFRM_DESK in-process on OnScreen's STA thread, set the
 * delivery date, call the private click handlers by reflection and read grid columns back. They
 * also compare the message boxes that were collected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using KF_BAL;
using KFRunManagement;
using Xunit;

namespace BackEnd.Tests
{
    public class RunManagementTests
    {
        /// <summary>
        /// An xdotool name pattern. The "[|]" matches a literal "|" so it is not taken as
        /// alternation.
        /// </summary>
        private const string Title = "Run Management [|]";

        [Theory]
        [InlineData("TOKEN-RUN-5", false)]
        [InlineData("TOKEN-RUN-9", true)]
        public void Main_OpensTheDeskTheTokenRoutesTo(string token, bool small)
        {
            using (ProgramRunner run = new ProgramRunner("KFRunManagement", "KFRunManagement.exe", token))
            {
                string id = run.WaitForWindow(Title);
                Assert.NotNull(id);
                Assert.Equal(GlobalCompany.Form_Title + " |  Run Management | " + GlobalSetup.LocalVerion, ProgramRunner.Title(id));
                // Only the small desk is 860 pixels wide, so the width tells which desk the token
                // chose.
                Assert.Equal(small, ProgramRunner.WindowSize(id).Width == 860);
                Assert.True(ProgramRunner.HasWindowNamed("Staff: Sam Staff"));
            }
        }

        /// <summary>
        /// An unknown token, and no token while GlobalAllApplicationIndividualOpen is "0".
        /// </summary>
        [Theory]
        [InlineData("TOKEN-NONE")]
        [InlineData("")]
        public void Main_WithoutAValidToken_OpensNoWindowAndEnds(string token)
        {
            using (ProgramRunner run = new ProgramRunner("KFRunManagement", "KFRunManagement.exe", token))
            {
                // WaitForWindow returns null as soon as the process has ended. Otherwise it
                // returns null only after its full timeout.
                Assert.Null(run.WaitForWindow(Title));
                Assert.True(run.WaitForExit());
            }
        }

        private static void Load(KFRM_DESK desk)
        {
            // Calls the private handler as a button click would, with a null sender.
            typeof(KFRM_DESK).GetMethod("btnLoad_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(desk, new object[] { null, EventArgs.Empty });
        }

        private static List<string> Column(DataGridView grid, string name)
        {
            List<string> values = new List<string>();
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                // Every cell in the column must have a value, or ToString throws.
                values.Add(grid[name, i].Value.ToString());
            }
            return values;
        }

        [Fact]
        public void Load_ListsThatPlantsRunsOfTheDate_AndPickingARunListsItsOrders()
        {
            // PlantId is static and shared, so it is set before the desk is built.
            GlobalSetup.PlantId = 1;
            List<string> runs = null, firstOrders = null, secondOrders = null;
            List<string> messages = ProgramRunner.OnScreen(() =>
            {
                using (KFRM_DESK desk = new KFRM_DESK())
                {
                    ProgramRunner.Field<DateTimePicker>(desk, "txtDeliveryDate").Value = new DateTime(2026, 12, 14);
                    Load(desk);
                    DataGridView dgvRuns = ProgramRunner.Field<DataGridView>(desk, "dgvRuns");
                    runs = Column(dgvRuns, "RunName");
                    var pick = typeof(KFRM_DESK).GetMethod("dgvRuns_CellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    // The arguments are column 0 and row 0, the "North" run. The next call picks
                    // row 1, "West".
                    pick.Invoke(desk, new object[] { dgvRuns, new DataGridViewCellEventArgs(0, 0) });
                    firstOrders = Column(ProgramRunner.Field<DataGridView>(desk, "dgvOrders"), "SalesOrderId");
                    pick.Invoke(desk, new object[] { dgvRuns, new DataGridViewCellEventArgs(0, 1) });
                    secondOrders = Column(ProgramRunner.Field<DataGridView>(desk, "dgvOrders"), "SalesOrderId");
                }
            });
            Assert.Empty(messages);
            Assert.Equal(new[] { "North", "West" }, runs);
            Assert.Equal(new[] { "10000001", "10000002" }, firstOrders);
            Assert.Equal(new[] { "10000003" }, secondOrders);
        }

        [Fact]
        public void Load_DateWithoutRuns_SaysSo()
        {
            GlobalSetup.PlantId = 1;
            int runs = -1;
            List<string> messages = ProgramRunner.OnScreen(() =>
            {
                using (KFRM_DESK desk = new KFRM_DESK())
                {
                    ProgramRunner.Field<DateTimePicker>(desk, "txtDeliveryDate").Value = new DateTime(2026, 12, 16);
                    Load(desk);
                    runs = ProgramRunner.Field<DataGridView>(desk, "dgvRuns").Rows.Count;
                }
            });
            // The date in the message is written day/month/year.
            Assert.Equal(new[] { "No runs on 16/12/2026!" }, messages);
            // The runs grid is left with no rows.
            Assert.Equal(0, runs);
        }
    }
}
