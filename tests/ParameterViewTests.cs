/*
 * Checks, without a device, how Form1 copies three 16 × 8 string tables onto its controls with
 * insertParameter and back into the tables with saveParameter. The tables are set through the
 * form's public fields, the form is never shown, and Parameter_Type picks the scaling and columns
 * used. The assembly attribute turns off parallel runs for every test class in the assembly, so
 * the device and window tests run one after another.
 */
using System.Windows.Forms;
using Xunit;
using CDMR_Kommunikation_V2._0;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CDMR_Kommunikation.Tests
{
    public class ParameterViewTests
    {
        static string[,] Filled(string wert)
        {
            var t = new string[16, 8];
            for (int r = 0; r < 16; r++)
                for (int c = 0; c < 8; c++)
                    t[r, c] = wert;
            return t;
        }

        // Values between the limits 1 and 250, with the codes insertParameter reads.
        static string[,] Parameter(string modus, string leiter)
        {
            var t = new string[16, 8];
            for (int r = 0; r < 16; r++)
                for (int c = 0; c < 8; c++)
                    t[r, c] = (c == 1 ? r * 7 % 32 : (r * 8 + c) % 200 + 2).ToString();
            t[11, 2] = "21"; t[11, 3] = modus; t[8, 3] = leiter; t[9, 0] = "15";
            t[11, 6] = "1"; t[9, 3] = "0"; t[9, 4] = "1"; t[9, 5] = "0";
            return t;
        }

        [Theory]
        [InlineData("CDMR-62", "1", "5")]   // relay thresholds scaled by 0.1, columns 4 and 5
        [InlineData("CDMR-51", "0", "1")]   // unscaled, columns 2 and 3, two-entry list
        public void InsertThenSave_GivesBackTheTables(string typ, string modus, string leiter)
        {
            var form = new Form1();
            string[,] p = Parameter(modus, leiter), ober = Filled("250"), unter = Filled("1");
            // The clones keep p, ober and unter unchanged for the comparison, since the form holds
            // the arrays it is given.
            form.Parameter = (string[,])p.Clone();
            form.Parameter_obergrenze = (string[,])ober.Clone();
            form.Parameter_untergrenze = (string[,])unter.Clone();
            form.Parameter_Type = typ;
            form.insertParameter();

            // Fresh tables: every cell that saveParameter writes must hold the value it was shown.
            form.Parameter = Filled("?");
            form.Parameter_obergrenze = Filled("?");
            form.Parameter_untergrenze = Filled("?");
            // The fresh table carries the step mode again, so saveParameter works in the same mode
            // that was shown.
            form.Parameter[11, 3] = modus;
            form.saveParameter();

            int geschrieben = 0;
            foreach (var (soll, ist) in new[] { (p, form.Parameter), (ober, form.Parameter_obergrenze), (unter, form.Parameter_untergrenze) })
                for (int r = 0; r < 16; r++)
                    for (int c = 0; c < 8; c++)
                        if (ist[r, c] != "?")
                        {
                            Assert.True(soll[r, c] == ist[r, c], $"[{r}, {c}]: {soll[r, c]} != {ist[r, c]}");
                            geschrieben++;
                        }
            // Both device types must write exactly 174 cells over the three tables.
            Assert.Equal(174, geschrieben);
            form.Dispose();
        }

        [Fact]
        public void StepModeChangedOnScreen_MovesTheValuesOnTheFirstSave()
        {
            var form = new Form1();
            form.Parameter = Parameter("0", "1");                                   // Stern: row 1 columns 2 and 3
            form.Parameter_obergrenze = Filled("250");
            form.Parameter_untergrenze = Filled("1");
            form.Parameter_Type = "CDMR-51";
            form.insertParameter();
            ((DomainUpDown)form.Controls.Find("domainUpDown1", true)[0]).SelectedIndex = 1;   // Dreieck
            // Row 1 column 2 holds 12 before the save and is shown under Stern, so the save must
            // write [11, 3] as 1 and move the 12 into column 4.
            form.saveParameter();
            Assert.Equal("1", form.Parameter[11, 3]);
            Assert.Equal("12", form.Parameter[1, 4]);                               // the value shown, in Dreieck's column
            form.Dispose();
        }
    }
}
