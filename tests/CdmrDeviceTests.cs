/*
 * Checks the CDMR class against a connected CDMR-62. xUnit builds a fresh instance for each test,
 * so every test opens its own connection in the constructor and closes it in Dispose. The tests
 * cover finding the type and port, the information text, setting the clock, the password, reading
 * the three parameter tables, writing a changed value and reading the event history. Device state
 * carries over between tests, since the writes and the clock setting reach the device itself.
 */
using System;
using System.Linq;
using Xunit;
using CDMR_Kommunikation_V2._0;

namespace CDMR_Kommunikation.Tests
{
    // Through the CDMR class's own public calls, against the stand-in CDMR-62 that
    // stubs/with-cdmr puts on /dev/ttyS0.
    public class CdmrDeviceTests : IDisposable
    {
        readonly CDMR cdmr = new CDMR();

        public CdmrDeviceTests()
        {
            cdmr.refreshConnection();
        }

        public void Dispose()
        {
            cdmr.closeConnection();
        }

        [Fact]
        public void Connect_FindsTypeAndPort()
        {
            Assert.Equal("CDMR-62", cdmr.Type);
            Assert.Equal("/dev/ttyS0", cdmr.Port);
        }

        [Fact]
        public void Information_HoldsTheSerialNumber()
        {
            string info = cdmr.getInformation();
            Assert.Contains("Typ:  CDMR-62", info);
            Assert.Equal("150042", cdmr.Sn);
        }

        [Fact]
        public void ClockSet_IsSeenInTheInformation()
        {
            cdmr.Uhrzeit_synchronisieren();
            DateTime pc = DateTime.Now;
            string info = cdmr.getInformation();
            Assert.Contains(pc.ToString("'Datum: 'dd.MM.yy"), info);
            // 7 is the length of the label "Zeit:  " with its two spaces, so Substring takes the 8
            // characters after it, hh:mm:ss, for TimeSpan.Parse.
            int at = info.IndexOf("Zeit:  ") + 7;
            TimeSpan device = TimeSpan.Parse(info.Substring(at, 8));
            Assert.InRange((device - pc.TimeOfDay).TotalSeconds, -5, 5);
        }

        [Fact]
        public void Password_IsBytes13To15OfRow9()
        {
            Assert.True(cdmr.empfangeParameter());
            int spalte6 = int.Parse(cdmr.getParameter_gleich()[9, 6]), spalte7 = int.Parse(cdmr.getParameter_gleich()[9, 7]);
            // The password joins, as decimal text, the low byte of row 9 column 6 and then the
            // high and low bytes of column 7: 258 and 772 give 2, 3 and 4, so "234".
            Assert.Equal($"{spalte6 & 255}{spalte7 >> 8}{spalte7 & 255}", cdmr.getPW());
        }

        [Fact]
        public void ReadParameters_FillsTheThreeTables()
        {
            Assert.True(cdmr.empfangeParameter());
            Assert.Equal("15", cdmr.getParameter_gleich()[9, 0]);
            Assert.Equal("4", cdmr.getParameter_gleich()[8, 3]);
            Assert.Equal("2000", cdmr.getParameter_plus()[3, 4]);
            Assert.Equal("0", cdmr.getParameter_minus()[14, 7]);
        }

        [Fact]
        public void SendParameters_AreReadBackChanged()
        {
            Assert.True(cdmr.empfangeParameter());
            string[,] p = cdmr.getParameter_gleich();
            // old % 1500 + 7 always differs from the old value: 120 becomes 127, and 1600 becomes
            // 107.
            string neu = (int.Parse(p[1, 4]) % 1500 + 7).ToString();
            p[1, 4] = neu;
            Assert.True(cdmr.sendeParameter(p, cdmr.getParameter_plus(), cdmr.getParameter_minus(), cdmr.Type));

            // A second CDMR reads the table afresh, so the check sees what the device stored and
            // not the first instance's arrays.
            var zweite = new CDMR();
            zweite.refreshConnection();
            Assert.True(zweite.empfangeParameter());
            Assert.Equal(neu, zweite.getParameter_gleich()[1, 4]);
            zweite.closeConnection();
        }

        [Fact]
        public void History_ReadsThreeEntriesPerEvent()
        {
            string[] history = cdmr.getHistory(2);
            Assert.StartsWith("Nr. 001 ", history[0]);
            Assert.Contains(new[] { "Eingeschaltet", "Uhr gestellt", "Param. gesetzt" }, e => history[1].StartsWith(e));
            Assert.StartsWith("Zeit: ", history[2]);
            Assert.StartsWith("Nr. 002", history[3]);
            Assert.True(history[3].Length <= 18, history[3]);                   // its own reply, not the end of the 22-byte one before
            // Two events fill slots 0 to 5, so slot 6, where a third event would start, stays
            // null.
            Assert.Null(history[6]);
        }
    }
}
