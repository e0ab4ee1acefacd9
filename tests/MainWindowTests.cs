/*
 * Drives Form1 through its buttons against the connected device. The constructor shows the window
 * and pumps pending messages, so the window's startup work is done before any test looks at it.
 * Click presses a button while a 50 ms Windows Forms timer closes every FormLoading window and
 * keeps the text of its first control. That timer ticks on the UI thread, so it can only act while
 * the button's handler is pumping messages itself. Several tests then check the device through a
 * separate CDMR.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using CDMR_Kommunikation_V2._0;

namespace CDMR_Kommunikation.Tests
{
    // The main window's device jobs, through its buttons, against the stand-in CDMR-62.
    public class MainWindowTests : IDisposable
    {
        readonly Form1 form = new Form1();

        public MainWindowTests()
        {
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            // SendChangedValue_ChangesTheDeviceTable closes the form itself, and calling Close on
            // a disposed form would throw.
            if (!form.IsDisposed)
                form.Close();
        }

        T Find<T>(string name) where T : Control
        {
            // Find with true searches nested containers too, and Single throws unless exactly one
            // control has that name.
            return (T)form.Controls.Find(name, true).Single();
        }

        // Clicks the button, closes each FormLoading message it shows and returns the last text.
        string Click(string name)
        {
            // Stays null when the click shows no message.
            string text = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the open forms first, because closing one changes
                // Application.OpenForms during the loop.
                foreach (FormLoading meldung in Application.OpenForms.OfType<FormLoading>().ToList())
                {
                    text = meldung.Controls[0].Text;
                    meldung.Close();
                }
            };
            timer.Start();
            Find<Button>(name).PerformClick();
            // Disposing stops the timer once the click handler has returned.
            timer.Dispose();
            return text;
        }

        [Fact]
        public void ReadParameters_FillsTheFields()
        {
            Assert.Equal("CDMR-62", Find<Label>("typ_label").Text);
            Click("parameterlesen_button");
            Assert.Equal(120.0m, Find<NumericUpDown>("numericUpDown10").Value);     // row 0 column 4, by 0.1
            Assert.Equal("Dreieck", Find<DomainUpDown>("domainUpDown1").Text);
            Assert.True(Find<Button>("parametersenden_button").Enabled);
        }

        [Fact]
        public void SendChangedValue_ChangesTheDeviceTable()
        {
            Click("parameterlesen_button");
            Click("parameterlesen_button");                                        // a second read keeps Leiter
            Find<NumericUpDown>("numericUpDown8").Value = 1.5m;                    // Relais 1, Zeit
            Assert.Equal("Die Parameter wurden erfolgreich gesendet.", Click("parametersenden_button"));
            form.Close();

            // A separate CDMR reads the device after the form is closed, so the assertions see the
            // device's table and not the form's arrays.
            var cdmr = new CDMR();
            cdmr.refreshConnection();
            Assert.True(cdmr.empfangeParameter());
            // The 1.5 set on screen must come back as 75, that is 1.5 × 50.
            Assert.Equal("75", cdmr.getParameter_gleich()[1, 6]);
            Assert.Equal("4", cdmr.getParameter_gleich()[8, 3]);                   // Leiter "L1 | L2 | L3", untouched
            cdmr.closeConnection();
        }

        [Fact]
        public void Password_IsShown()
        {
            Click("parameterlesen_button");
            Click("passwort_button");
            int spalte6 = int.Parse(form.Parameter[9, 6]), spalte7 = int.Parse(form.Parameter[9, 7]);
            Assert.Equal($"Passwort: {spalte6 & 255}{spalte7 >> 8}{spalte7 & 255}", Find<Label>("passwort_label").Text);
        }

        [Fact]
        public void ReadEventLog_FillsTheList()
        {
            Click("uhrzeit_button");                                               // makes the newest event
            Button button1 = Find<Button>("button1");
            ListBox liste = Find<ListBox>("listBox1");
            foreach (int anzahl in new[] { 1, 2 })                                 // the second read meets the first's notice
            {
                Find<NumericUpDown>("numericUpDown53").Value = anzahl;
                button1.PerformClick();
                // Pumps messages for at most 10 seconds, until button1 is visible again after the
                // read.
                for (DateTime ende = DateTime.Now.AddSeconds(10); !button1.Visible && DateTime.Now < ende; )
                    Application.DoEvents();
                Assert.Equal(anzahl, liste.Items.Count);
            }
            // The newest event comes first, and it is the clock setting made at the start of the
            // test.
            Assert.Matches(@"^Nr\. 001 \d\d\.\d\d\.\d\d  Uhr gestellt  Zeit: \d\d:\d\d:\d\d$", (string)liste.Items[0]);
            Assert.Matches(@"^Nr\. 002 \d\d\.\d\d\.\d\d  (Eingeschaltet|Uhr gestellt|Param\. gesetzt)  Zeit: ", (string)liste.Items[1]);
            Assert.True(button1.Visible && button1.Enabled);
        }

        [Fact]
        public void ClockSet_ReachesTheDevice()
        {
            Click("uhrzeit_button");
            string[] zeilen = Find<TextBox>("info_textBox").Lines;                 // one line per display line
            Assert.Equal("Typ:  CDMR-62", zeilen[0]);
            // Contains on the array needs one whole line to equal the date line.
            Assert.Contains(DateTime.Now.ToString("'Datum: 'dd.MM.yy"), zeilen);
        }
    }
}
