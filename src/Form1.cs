/*
 * Copies the device parameter set into the controls of the parameter view. The values come from
 * three two-dimensional arrays indexed [row, column]: Parameter holds the values, and
 * Parameter_untergrenze and Parameter_obergrenze hold the matching limits. Numeric spinners get
 * their bounds and values scaled by a step factor that depends on the kind of value. Checkboxes
 * are set from single bits of mask columns, and the two dropdowns are set from code strings.
 * Parameter_Type picks the dropdown entries, the relay step factor and which group boxes are
 * shown, moved or disabled. Parameter[9, 0] decides which test controls are enabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Pdf;


namespace CDMR_Kommunikation_V2._0
{
    public partial class Form1 : Form {
        /// <summary>
        /// Fills every control in one pass and returns nothing. The three arrays must already hold
        /// at least rows 0 to 14 and columns 0 to 7 for every index used below, or the access
        /// throws. Each entry read as a number must parse, or Convert throws partway through and
        /// leaves the controls only partly filled. The dropdown lists are filled before their
        /// indexes are chosen, and each spinner's bounds are set before its value, so the order of
        /// the blocks below matters.
        /// </summary>
        public void insertParameter()
        {
            // Scrolls panel1 back to its top left first. While the panel sits there, child
            // Location values read later, such as groupBox7's, carry no scroll offset.
            Point point = new Point();
            point.X = 0;
            point.Y = 0;
            panel1.AutoScrollPosition = point;
            // These are the factors that turn raw stored integers into displayed values: displayed
            // = raw * step. The same factor also becomes each spinner's Increment, so one click
            // moves the raw value by exactly one.
            double xstep_relais, xstep_range, xstep_signal, xstep_bool;
            int panel1_width;
            byte param0_value, param1_value, param2_value, param3_value, param13_value;
            byte param4_value, param5_value, param6_value, param7_value, param8_value;
            byte param10_value, param14_value, param11_value, param9_value, param11_2_value;
            byte cb_value;
            string strRelaistestsperre;
            // The scroll position is read back right after the reset. Its vertical part is kept in
            // panel1_width, which is used only when groupBox9 is placed at the end of the method.
            var scrollpos = new System.Drawing.Point();
            scrollpos = panel1.AutoScrollPosition;
            panel1_width = scrollpos.Y;
            
            // If either text is missing, both are appended. On a list that starts empty, this puts
            // "Stern" at index 0 and "Dreieck" at index 1, which are the indexes Parameter[11, 3]
            // selects further down.
            if ((!domainUpDown1.Items.Contains("Stern")) || (!domainUpDown1.Items.Contains("Dreieck")))
            {
                domainUpDown1.Items.Add("Stern");
                domainUpDown1.Items.Add("Dreieck");
            }
            //Comboboxeinstellungen
            if ((comboBox1.Items.Count < 9) && (Parameter_Type != "CDMR-51"))
            {
                // For any type other than CDMR-51, a list with fewer than nine entries is rebuilt
                // with the nine-entry set. A list that already has nine or more entries is kept as
                // it is. Switching from CDMR-51, where the list has two entries, therefore always
                // rebuilds it. The selection code below can reach index 8, so it relies on at
                // least nine entries being present.
                comboBox1.Items.Clear();
                comboBox1.Items.Add("L1");
                comboBox1.Items.Add("L2");
                comboBox1.Items.Add("L3");
                comboBox1.Items.Add("L1 | L2 | L3");
                comboBox1.Items.Add("L1+L2");
                comboBox1.Items.Add("L1+L3");
                comboBox1.Items.Add("L2+L3");
                comboBox1.Items.Add("L1+L2+L3");
                comboBox1.Items.Add("AUS");
            }
            else if ((comboBox1.Items.Count != 2) && (Parameter_Type == "CDMR-51"))	//CDMR-51 interner Erdschlusskoppler
            {
                // For CDMR-51, any list whose count is not exactly two is replaced with these two
                // entries, which the "0" and "1" codes select further down.
                comboBox1.Items.Clear();
                comboBox1.Items.Add("L1 | L2 | L3");
                comboBox1.Items.Add("L1+L2+L3");
            }

            //Betrachtung der Parameter_Types
            if (Parameter_Type == "CDMR-62")
            {
                // For CDMR-62, relay pickup and dropout values are shown in tenths. A raw 125 is
                // shown as 12.5 and steps by 0.1.
                xstep_relais = 0.1;
            }
            else
            {
                // For every other type, relay values are shown unscaled: a raw 125 stays 125 and
                // steps by 1.
                xstep_relais = 1;
            }
            // Time values are shown in steps of 0.02 for every device type. A raw 50 is shown as
            // 1.00.
            xstep_range = 0.02;
            // Signal pickup and dropout values are shown in hundredths. A raw 250 is shown as
            // 2.50.
            xstep_signal = 0.01;
            // Used for rows 8 and 14 below. A raw 30 is shown as 3.0.
            xstep_bool = 0.1;

            //Relaistest-->für Sperre
            numericUpDown1.Maximum = Convert.ToInt32(Parameter_obergrenze[11, 5]);
            // Maximum was set on the line above and Minimum is set here, both before Value.
            // NumericUpDown throws ArgumentOutOfRangeException when Value falls outside Minimum to
            // Maximum, so a stored value lying between its own limits always fits. These test
            // spinners take the raw integers unscaled, with a step of 1.
            numericUpDown1.Minimum = Convert.ToInt32(Parameter_untergrenze[11, 5]);
            numericUpDown1.Increment = 1;
            // Convert.ToInt32 on an entry that is not a whole number, such as "12.5", throws
            // before Value changes.
            numericUpDown1.Value = Convert.ToInt32(Parameter[11, 5]);
            // Parameter[11, 3] sets the dropdown only for exactly "0" or "1". Any other text
            // leaves its previous selection in place. The same entry also chooses the relay
            // columns further down.
            if (Parameter[11, 3] == "0")
            {
                domainUpDown1.SelectedIndex = 0;
            }
            else if (Parameter[11, 3] == "1")
            {
                domainUpDown1.SelectedIndex = 1;
            }
            //Relaistest-->für V2
            numericUpDown2.Maximum = Convert.ToInt32(Parameter_obergrenze[11, 4]);
            // Row 11, column 4 goes to numericUpDown2, with the same bounds-then-value order and a
            // step of 1.
            numericUpDown2.Minimum = Convert.ToInt32(Parameter_untergrenze[11, 4]);
            numericUpDown2.Increment = 1;
            numericUpDown2.Value = Convert.ToInt32(Parameter[11, 4]);
            //Relaistest-->für Zeitverzögerung aus
            numericUpDown4.Maximum = Convert.ToInt32(Parameter_obergrenze[11, 7]);
            // Row 11, column 7 goes to numericUpDown4, unscaled.
            numericUpDown4.Minimum = Convert.ToInt32(Parameter_untergrenze[11, 7]);
            numericUpDown4.Increment = 1;
            numericUpDown4.Value = Convert.ToInt32(Parameter[11, 7]);
            //Relaistest-->Aktivzeit
            numericUpDown5.Maximum = Convert.ToInt32(Parameter_obergrenze[9, 2]);
            // Row 9, column 2 goes to numericUpDown5. Whether this spinner is enabled is decided
            // at the end by Parameter[9, 0].
            numericUpDown5.Minimum = Convert.ToInt32(Parameter_untergrenze[9, 2]);
            numericUpDown5.Increment = 1;
            numericUpDown5.Value = Convert.ToInt32(Parameter[9, 2]);
            //Relaistest-->für Meldung V2
            if (Parameter[11, 6] == "1")
            {
                // Only the exact text "1" checks the box. "0", "01", an empty string and any other
                // text all clear it.
                checkBox1.Checked = true;
            }
            else
            {
                checkBox1.Checked = false;
            }
            //Relaistest-->für Immer im Testmodus
            if (Parameter[9, 3] == "1")
            {
                // Row 9, columns 3 to 5 feed checkBox2 to checkBox4 with the same exact "1" test.
                // Whether these boxes are enabled is also decided by Parameter[9, 0] at the end of
                // the method.
                checkBox2.Checked = true;
            }
            else
            {
                checkBox2.Checked = false;
            }
            //Relaistest-->für Rotationen Sperre
            if (Parameter[9, 4] == "1")
            {
                checkBox3.Checked = true;
            }
            else
            {
                checkBox3.Checked = false;
            }
            //Relaistest-->für Rotationen batterieentladung
            if (Parameter[9, 5] == "1")
            {
                checkBox4.Checked = true;
            }
            else
            {
                checkBox4.Checked = false;
            }

            //Relais1-->für Ansprechwert
            if (Parameter[11, 3] == "0")
            {
                // Relay pickup and dropout values come from columns 2 and 3 when Parameter[11, 3]
                // is "0", and from columns 4 and 5 for any other value. For example, with "0",
                // CDMR-62 and a raw Parameter[1, 2] of 80, the spinner shows 8.0. Multiplying in
                // double can leave binary residue, such as 3 * 0.1 = 0.30000000000000004, but
                // Convert.ToDecimal keeps at most 15 significant digits, so the spinner receives
                // 0.3.
                numericUpDown6.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[1, 2]) * xstep_relais);
                numericUpDown6.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[1, 2]) * xstep_relais);
                numericUpDown6.Increment = Convert.ToDecimal(xstep_relais);
                numericUpDown6.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[1, 2]) * xstep_relais);
            }
            else
            {
                // Any Parameter[11, 3] other than "0", including a value the dropdown did not
                // react to, selects the column 4 and 5 pair. The limits are read from the same
                // columns, so the value and its range always come from one pair.
                numericUpDown6.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[1, 4]) * xstep_relais);
                numericUpDown6.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[1, 4]) * xstep_relais);
                numericUpDown6.Increment = Convert.ToDecimal(xstep_relais);
                numericUpDown6.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[1, 4]) * xstep_relais);
            }
            //Relais1-->für Abfallverhältnis
            if (Parameter[11, 3] == "0")
            {
                // The dropout value follows the same column choice as the pickup above: column 3
                // for "0", column 5 otherwise. It is scaled by the same relay factor.
                numericUpDown7.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[1, 3]) * xstep_relais);
                numericUpDown7.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[1, 3]) * xstep_relais);
                numericUpDown7.Increment = Convert.ToDecimal(xstep_relais);
                numericUpDown7.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[1, 3]) * xstep_relais);
            }
            else
            {
                numericUpDown7.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[1, 5]) * xstep_relais);
                numericUpDown7.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[1, 5]) * xstep_relais);
                numericUpDown7.Increment = Convert.ToDecimal(xstep_relais);
                numericUpDown7.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[1, 5]) * xstep_relais);
            }
            //Relais1-->für Zeit
            numericUpDown8.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[1, 6]) * xstep_range);
            // Time values sit in column 6 and minimum storage times in column 7, the same for
            // every relay and signal row. They are not affected by Parameter[11, 3] or by the
            // device type. With xstep_range, a raw limit of 500 gives a maximum of 10.00.
            numericUpDown8.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[1, 6]) * xstep_range);
            numericUpDown8.Increment = Convert.ToDecimal(xstep_range);
            numericUpDown8.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[1, 6]) * xstep_range);
            //Relais1-->für Mindestspeicherzeit
            numericUpDown9.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[1, 7]) * xstep_range);
            // Column 7 of row 1 goes to numericUpDown9 in steps of 0.02. A raw 25 is shown as
            // 0.50.
            numericUpDown9.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[1, 7]) * xstep_range);
            numericUpDown9.Increment = Convert.ToDecimal(xstep_range);
            numericUpDown9.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[1, 7]) * xstep_range);
            //Relais2-->für Ansprechwert
            if (Parameter[11, 3] == "0")
            {
                // The relay order on screen does not follow the row order: Relais2 reads row 0,
                // while Relais1 above reads row 1.
                numericUpDown10.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[0, 2]) * xstep_relais);
                numericUpDown10.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[0, 2]) * xstep_relais);
                numericUpDown10.Increment = Convert.ToDecimal(xstep_relais);
                numericUpDown10.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[0, 2]) * xstep_relais);
            }
            else
            {
                numericUpDown10.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[0, 4]) * xstep_relais);
                numericUpDown10.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[0, 4]) * xstep_relais);
                numericUpDown10.Increment = Convert.ToDecimal(xstep_relais);
                numericUpDown10.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[0, 4]) * xstep_relais);
            }
            // This test repeats the Parameter[11, 3] check above. Relais2's dropout reads column 3
            // when the entry is "0" and column 5 otherwise.
            if (Parameter[11, 3] == "0")
            {
                //Relais2-->für Abfallverhältnis
                numericUpDown11.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[0, 3]) * xstep_relais);
                numericUpDown11.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[0, 3]) * xstep_relais);
                numericUpDown11.Increment = Convert.ToDecimal(xstep_relais);
                numericUpDown11.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[0, 3]) * xstep_relais);
            }
            else
            {
                numericUpDown11.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[0, 5]) * xstep_relais);
                numericUpDown11.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[0, 5]) * xstep_relais);
                numericUpDown11.Increment = Convert.ToDecimal(xstep_relais);
                numericUpDown11.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[0, 5]) * xstep_relais);
            }
            //Relais2-->für Zeit
            numericUpDown12.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[0, 6]) * xstep_range);
            // Relais2's time reads row 0, column 6, scaled by 0.02 whatever the device type.
            numericUpDown12.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[0, 6]) * xstep_range);
            numericUpDown12.Increment = Convert.ToDecimal(xstep_range);
            numericUpDown12.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[0, 6]) * xstep_range);
            //Relais2-->für Mindestspeicherzeit
            numericUpDown13.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[0, 7]) * xstep_range);
            numericUpDown13.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[0, 7]) * xstep_range);
            numericUpDown13.Increment = Convert.ToDecimal(xstep_range);
            numericUpDown13.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[0, 7]) * xstep_range);
            //Relais3-->für Ansprechwert
            if (Parameter[11, 3] == "0")
            {
                // Relais3 reads row 2, with the same column switch on Parameter[11, 3].
                numericUpDown14.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[2, 2]) * xstep_relais);
                numericUpDown14.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[2, 2]) * xstep_relais);
                numericUpDown14.Increment = Convert.ToDecimal(xstep_relais);
                numericUpDown14.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[2, 2]) * xstep_relais);
            }
            else
            {
                numericUpDown14.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[2, 4]) * xstep_relais);
                numericUpDown14.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[2, 4]) * xstep_relais);
                numericUpDown14.Increment = Convert.ToDecimal(xstep_relais);
                numericUpDown14.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[2, 4]) * xstep_relais);
            }
            // Relais3's dropout reads column 3 when Parameter[11, 3] is "0" and column 5
            // otherwise.
            if (Parameter[11, 3] == "0")
            {
                //Relais3-->für Abfallverhältnis
                numericUpDown15.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[2, 3]) * xstep_relais);
                numericUpDown15.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[2, 3]) * xstep_relais);
                numericUpDown15.Increment = Convert.ToDecimal(xstep_relais);
                numericUpDown15.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[2, 3]) * xstep_relais);
            }
            else
            {
                numericUpDown15.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[2, 5]) * xstep_relais);
                numericUpDown15.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[2, 5]) * xstep_relais);
                numericUpDown15.Increment = Convert.ToDecimal(xstep_relais);
                numericUpDown15.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[2, 5]) * xstep_relais);
            }
            //Relais3-->für Zeit
            numericUpDown16.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[2, 6]) * xstep_range);
            numericUpDown16.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[2, 6]) * xstep_range);
            numericUpDown16.Increment = Convert.ToDecimal(xstep_range);
            numericUpDown16.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[2, 6]) * xstep_range);
            //Relais3-->für Mindestspeicherzeit
            numericUpDown17.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[2, 7]) * xstep_range);
            numericUpDown17.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[2, 7]) * xstep_range);
            numericUpDown17.Increment = Convert.ToDecimal(xstep_range);
            numericUpDown17.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[2, 7]) * xstep_range);
            //Relais4-->für Ansprechwert
            if (Parameter[11, 3] == "0")
            {
                // Relais4 reads row 3.
                numericUpDown18.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[3, 2]) * xstep_relais);
                numericUpDown18.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[3, 2]) * xstep_relais);
                numericUpDown18.Increment = Convert.ToDecimal(xstep_relais);
                numericUpDown18.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[3, 2]) * xstep_relais);
            }
            else
            {
                numericUpDown18.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[3, 4]) * xstep_relais);
                numericUpDown18.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[3, 4]) * xstep_relais);
                numericUpDown18.Increment = Convert.ToDecimal(xstep_relais);
                numericUpDown18.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[3, 4]) * xstep_relais);
            }
            if (Parameter[11, 3] == "0")
            {
                //Relais4-->für Abfallverhältnis
                numericUpDown19.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[3, 3]) * xstep_relais);
                numericUpDown19.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[3, 3]) * xstep_relais);
                numericUpDown19.Increment = Convert.ToDecimal(xstep_relais);
                numericUpDown19.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[3, 3]) * xstep_relais);
            }
            else
            {
                numericUpDown19.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[3, 5]) * xstep_relais);
                numericUpDown19.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[3, 5]) * xstep_relais);
                numericUpDown19.Increment = Convert.ToDecimal(xstep_relais);
                numericUpDown19.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[3, 5]) * xstep_relais);
            }
            //Relais4-->für Zeit
            numericUpDown20.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[3, 6]) * xstep_range);
            numericUpDown20.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[3, 6]) * xstep_range);
            numericUpDown20.Increment = Convert.ToDecimal(xstep_range);
            numericUpDown20.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[3, 6]) * xstep_range);
            //Relais4-->für Mindestspeicherzeit
            numericUpDown21.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[3, 7]) * xstep_range);
            numericUpDown21.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[3, 7]) * xstep_range);
            numericUpDown21.Increment = Convert.ToDecimal(xstep_range);
            numericUpDown21.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[3, 7]) * xstep_range);
            //Relais5-->für Ansprechwert
            if (Parameter[11, 3] == "0")
            {
                // Relais5 reads row 13. On CDMR-51 its mask checkboxes, cb21 to cb25, are disabled
                // at the end, but the values here are still loaded.
                numericUpDown22.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[13, 2]) * xstep_relais);
                numericUpDown22.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[13, 2]) * xstep_relais);
                numericUpDown22.Increment = Convert.ToDecimal(xstep_relais);
                numericUpDown22.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[13, 2]) * xstep_relais);
            }
            else
            {
                numericUpDown22.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[13, 4]) * xstep_relais);
                numericUpDown22.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[13, 4]) * xstep_relais);
                numericUpDown22.Increment = Convert.ToDecimal(xstep_relais);
                numericUpDown22.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[13, 4]) * xstep_relais);
            }
            if (Parameter[11, 3] == "0")
            {
                //Relais5-->für Abfallverhältnis
                numericUpDown23.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[13, 3]) * xstep_relais);
                numericUpDown23.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[13, 3]) * xstep_relais);
                numericUpDown23.Increment = Convert.ToDecimal(xstep_relais);
                numericUpDown23.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[13, 3]) * xstep_relais);
            }
            else
            {
                numericUpDown23.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[13, 5]) * xstep_relais);
                numericUpDown23.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[13, 5]) * xstep_relais);
                numericUpDown23.Increment = Convert.ToDecimal(xstep_relais);
                numericUpDown23.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[13, 5]) * xstep_relais);
            }
            //Relais5-->für Zeit
            numericUpDown24.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[13, 6]) * xstep_range);
            numericUpDown24.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[13, 6]) * xstep_range);
            numericUpDown24.Increment = Convert.ToDecimal(xstep_range);
            numericUpDown24.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[13, 6]) * xstep_range);
            //Relais5-->für Mindestspeicherzeit
            numericUpDown25.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[13, 7]) * xstep_range);
            numericUpDown25.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[13, 7]) * xstep_range);
            numericUpDown25.Increment = Convert.ToDecimal(xstep_range);
            numericUpDown25.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[13, 7]) * xstep_range);
            //Relais6-->für Ansprechwert
            if (Parameter[11, 3] == "0")
            {
                // Relais6 reads row 10.
                numericUpDown26.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[10, 2]) * xstep_relais);
                numericUpDown26.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[10, 2]) * xstep_relais);
                numericUpDown26.Increment = Convert.ToDecimal(xstep_relais);
                numericUpDown26.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[10, 2]) * xstep_relais);
            }
            else
            {
                numericUpDown26.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[10, 4]) * xstep_relais);
                numericUpDown26.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[10, 4]) * xstep_relais);
                numericUpDown26.Increment = Convert.ToDecimal(xstep_relais);
                numericUpDown26.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[10, 4]) * xstep_relais);
            }
            if (Parameter[11, 3] == "0")
            {
                //Relais6-->für Abfallverhältnis
                numericUpDown27.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[10, 3]) * xstep_relais);
                numericUpDown27.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[10, 3]) * xstep_relais);
                numericUpDown27.Increment = Convert.ToDecimal(xstep_relais);
                numericUpDown27.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[10, 3]) * xstep_relais);
            }
            else
            {
                numericUpDown27.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[10, 5]) * xstep_relais);
                numericUpDown27.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[10, 5]) * xstep_relais);
                numericUpDown27.Increment = Convert.ToDecimal(xstep_relais);
                numericUpDown27.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[10, 5]) * xstep_relais);
            }
            //Relais6-->für Zeit
            numericUpDown28.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[10, 6]) * xstep_range);
            numericUpDown28.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[10, 6]) * xstep_range);
            numericUpDown28.Increment = Convert.ToDecimal(xstep_range);
            numericUpDown28.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[10, 6]) * xstep_range);
            //Relais6-->für Mindestspeicherzeit
            numericUpDown29.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[10, 7]) * xstep_range);
            numericUpDown29.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[10, 7]) * xstep_range);
            numericUpDown29.Increment = Convert.ToDecimal(xstep_range);
            numericUpDown29.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[10, 7]) * xstep_range);
            //Signal1-->für Ansprechwert
            numericUpDown30.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[5, 2]) * xstep_signal);
            // Signal rows are fixed to columns 2 and 3, with no switch on Parameter[11, 3], and
            // are scaled by 0.01 for every device type. Signal1 reads row 5, so a raw pickup of
            // 120 is shown as 1.20.
            numericUpDown30.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[5, 2]) * xstep_signal);
            numericUpDown30.Increment = Convert.ToDecimal(xstep_signal);
            numericUpDown30.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[5, 2]) * xstep_signal);
            //Signal1-->für Abfallverhältnis
            numericUpDown31.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[5, 3]) * xstep_signal);
            numericUpDown31.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[5, 3]) * xstep_signal);
            numericUpDown31.Increment = Convert.ToDecimal(xstep_signal);
            numericUpDown31.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[5, 3]) * xstep_signal);
            //Signal1-->für Zeit
            numericUpDown32.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[5, 6]) * xstep_range);
            // The signal time and storage time use columns 6 and 7 with the 0.02 time factor, just
            // like the relay rows.
            numericUpDown32.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[5, 6]) * xstep_range);
            numericUpDown32.Increment = Convert.ToDecimal(xstep_range);
            numericUpDown32.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[5, 6]) * xstep_range);
            //Signal1-->für Mindestspeicherzeit
            numericUpDown33.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[5, 7]) * xstep_range);
            numericUpDown33.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[5, 7]) * xstep_range);
            numericUpDown33.Increment = Convert.ToDecimal(xstep_range);
            numericUpDown33.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[5, 7]) * xstep_range);
            //Signal2-->für Ansprechwert
            numericUpDown34.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[4, 2]) * xstep_signal);
            // Signal2 reads row 4, which is one row before Signal1's row.
            numericUpDown34.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[4, 2]) * xstep_signal);
            numericUpDown34.Increment = Convert.ToDecimal(xstep_signal);
            numericUpDown34.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[4, 2]) * xstep_signal);
            //Signal2-->für Abfallverhältnis
            numericUpDown35.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[4, 3]) * xstep_signal);
            numericUpDown35.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[4, 3]) * xstep_signal);
            numericUpDown35.Increment = Convert.ToDecimal(xstep_signal);
            numericUpDown35.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[4, 3]) * xstep_signal);
            //Signal2-->für Zeit
            numericUpDown36.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[4, 6]) * xstep_range);
            numericUpDown36.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[4, 6]) * xstep_range);
            numericUpDown36.Increment = Convert.ToDecimal(xstep_range);
            numericUpDown36.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[4, 6]) * xstep_range);
            //Signal 2-->für Mindestspeicherzeit
            numericUpDown37.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[4, 7]) * xstep_range);
            numericUpDown37.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[4, 7]) * xstep_range);
            numericUpDown37.Increment = Convert.ToDecimal(xstep_range);
            numericUpDown37.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[4, 7]) * xstep_range);
            //Signal3-->für Ansprechwert
            numericUpDown38.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[6, 2]) * xstep_signal);
            // Signal3 reads row 6.
            numericUpDown38.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[6, 2]) * xstep_signal);
            numericUpDown38.Increment = Convert.ToDecimal(xstep_signal);
            numericUpDown38.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[6, 2]) * xstep_signal);
            //Signal3-->für Abfallverhältnis
            numericUpDown39.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[6, 3]) * xstep_signal);
            numericUpDown39.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[6, 3]) * xstep_signal);
            numericUpDown39.Increment = Convert.ToDecimal(xstep_signal);
            numericUpDown39.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[6, 3]) * xstep_signal);
            //Signal3-->für Zeit
            numericUpDown40.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[6, 6]) * xstep_range);
            numericUpDown40.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[6, 6]) * xstep_range);
            numericUpDown40.Increment = Convert.ToDecimal(xstep_range);
            numericUpDown40.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[6, 6]) * xstep_range);
            //Signal3-->für Mindestspeicherzeit
            numericUpDown41.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[6, 7]) * xstep_range);
            numericUpDown41.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[6, 7]) * xstep_range);
            numericUpDown41.Increment = Convert.ToDecimal(xstep_range);
            numericUpDown41.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[6, 7]) * xstep_range);
            //Signal4-->für Ansprechwert
            numericUpDown42.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[7, 2]) * xstep_signal);
            // Signal4 reads row 7.
            numericUpDown42.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[7, 2]) * xstep_signal);
            numericUpDown42.Increment = Convert.ToDecimal(xstep_signal);
            numericUpDown42.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[7, 2]) * xstep_signal);
            //Signal4-->für Abfallverhältnis
            numericUpDown43.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[7, 3]) * xstep_signal);
            numericUpDown43.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[7, 3]) * xstep_signal);
            numericUpDown43.Increment = Convert.ToDecimal(xstep_signal);
            numericUpDown43.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[7, 3]) * xstep_signal);
            //Signal4-->für Zeit
            numericUpDown44.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[7, 6]) * xstep_range);
            numericUpDown44.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[7, 6]) * xstep_range);
            numericUpDown44.Increment = Convert.ToDecimal(xstep_range);
            numericUpDown44.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[7, 6]) * xstep_range);
            //Signal4-->für Mindestspeicherzeit
            numericUpDown45.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[7, 7]) * xstep_range);
            numericUpDown45.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[7, 7]) * xstep_range);
            numericUpDown45.Increment = Convert.ToDecimal(xstep_range);
            numericUpDown45.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[7, 7]) * xstep_range);
            //2 Melderegister Quittieren

            numericUpDown46.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[8, 2]));
            // Row 8, column 2 is shown unscaled with a step of 1. Converting it through double and
            // then to decimal still gives the whole number back for integer text.
            numericUpDown46.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[8, 2]));
            numericUpDown46.Increment = 1;
            numericUpDown46.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[8, 2]));

            // The selection, and with it the text, is cleared first, so that the index set below
            // shows its entry again. If Parameter[8, 3] matches none of the codes below, the box
            // stays empty.
            comboBox1.SelectedIndex = -1;
            // For every type except CDMR-51, the stored code is the list index plus one: "1"
            // selects index 0 ("L1") and "9" selects index 8 ("AUS"). The code "0" has no entry
            // here and leaves the box empty.
            if (Parameter_Type != "CDMR-51")
            {
                if (Parameter[8, 3] == "1")
                {
                    comboBox1.SelectedIndex = 0;
                }
                else if (Parameter[8, 3] == "2")
                {
                    comboBox1.SelectedIndex = 1;
                }
                else if (Parameter[8, 3] == "3")
                {
                    comboBox1.SelectedIndex = 2;
                }
                else if (Parameter[8, 3] == "4")
                {
                    // For example, the code "4" selects index 3, which is "L1 | L2 | L3" in the
                    // nine-entry list built above.
                    comboBox1.SelectedIndex = 3;
                }
                else if (Parameter[8, 3] == "5")
                {
                    comboBox1.SelectedIndex = 4;
                }
                else if (Parameter[8, 3] == "6")
                {
                    comboBox1.SelectedIndex = 5;
                }
                else if (Parameter[8, 3] == "7")
                {
                    comboBox1.SelectedIndex = 6;
                }
                else if (Parameter[8, 3] == "8")
                {
                    comboBox1.SelectedIndex = 7;
                }
                else if (Parameter[8, 3] == "9")
                {
                    comboBox1.SelectedIndex = 8;
                }
            }
            else if (Parameter[8, 3] == "0") //CDMR-51
            {
                // On CDMR-51 the codes start at zero: "0" selects "L1 | L2 | L3" and "1" selects
                // "L1+L2+L3". Any other code, such as "2", leaves the box empty.
                comboBox1.SelectedIndex = 0;
            }
            else if (Parameter[8, 3] == "1") //CDMR-51
            {
                comboBox1.SelectedIndex = 1;
            }
            // Row 8, columns 6 and 7 use the 0.1 factor, so a raw 30 is shown as 3.0. These are
            // the same columns that hold times on the relay and signal rows, but here they are
            // scaled differently.
            numericUpDown47.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[8, 6]) * xstep_bool);
            numericUpDown47.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[8, 6]) * xstep_bool);
            numericUpDown47.Increment = Convert.ToDecimal(xstep_bool);
            numericUpDown47.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[8, 6]) * xstep_bool);
            numericUpDown48.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[8, 7]) * xstep_bool);
            numericUpDown48.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[8, 7]) * xstep_bool);
            numericUpDown48.Increment = Convert.ToDecimal(xstep_bool);
            numericUpDown48.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[8, 7]) * xstep_bool);
            // Row 14, columns 2 and 3 also use the 0.1 factor, unlike the relay and signal pickup
            // columns.
            numericUpDown49.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[14, 2]) * xstep_bool);
            numericUpDown49.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[14, 2]) * xstep_bool);
            numericUpDown49.Increment = Convert.ToDecimal(xstep_bool);
            numericUpDown49.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[14, 2]) * xstep_bool);
            numericUpDown50.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[14, 3]) * xstep_bool);
            numericUpDown50.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[14, 3]) * xstep_bool);
            numericUpDown50.Increment = Convert.ToDecimal(xstep_bool);
            numericUpDown50.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[14, 3]) * xstep_bool);
            // Row 14, columns 6 and 7 go back to the 0.02 time factor. A raw 100 is shown as 2.00.
            numericUpDown51.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[14, 6]) * xstep_range);
            numericUpDown51.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[14, 6]) * xstep_range);
            numericUpDown51.Increment = Convert.ToDecimal(xstep_range);
            numericUpDown51.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[14, 6]) * xstep_range);
            numericUpDown52.Maximum = Convert.ToDecimal(Convert.ToDouble(Parameter_obergrenze[14, 7]) * xstep_range);
            numericUpDown52.Minimum = Convert.ToDecimal(Convert.ToDouble(Parameter_untergrenze[14, 7]) * xstep_range);
            numericUpDown52.Increment = Convert.ToDecimal(xstep_range);
            numericUpDown52.Value = Convert.ToDecimal(Convert.ToDouble(Parameter[14, 7]) * xstep_range);

            //Checkboxen setzen
            param0_value = Convert.ToByte(Convert.ToUInt16(Parameter[0, 1]));
            param1_value = Convert.ToByte(Convert.ToUInt16(Parameter[1, 1]));
            param2_value = Convert.ToByte(Convert.ToUInt16(Parameter[2, 1]));
            param3_value = Convert.ToByte(Convert.ToUInt16(Parameter[3, 1]));
            param13_value = Convert.ToByte(Convert.ToUInt16(Parameter[13, 1]));
            param4_value = Convert.ToByte(Convert.ToUInt16(Parameter[4, 1]));
            param5_value = Convert.ToByte(Convert.ToUInt16(Parameter[5, 1]));
            param6_value = Convert.ToByte(Convert.ToUInt16(Parameter[6, 1]));
            param7_value = Convert.ToByte(Convert.ToUInt16(Parameter[7, 1]));
            param8_value = Convert.ToByte(Convert.ToUInt16(Parameter[8, 1]));
            param10_value = Convert.ToByte(Convert.ToUInt16(Parameter[10, 1]));
            param14_value = Convert.ToByte(Convert.ToUInt16(Parameter[14, 1]));
            param11_value = Convert.ToByte(Convert.ToUInt16(Parameter[11, 1]));
            param9_value = Convert.ToByte(Convert.ToUInt16(Parameter[9, 1]));
            // Row 11 feeds two groups: column 1 drives cb61 to cb65, and column 2 drives cb71 to
            // cb75.
            param11_2_value = Convert.ToByte(Convert.ToUInt16(Parameter[11, 2]));

            //State Checkboxen setzen
            //V1
            cb_value = 0x01;
            // Each group takes five consecutive checkbox numbers, in this order: rows 0, 1, 2, 3,
            // 13, 4, 5, 6, 7, 8, 10, 14, 11, 9 and then row 11 column 2. Bit 0x01 sets the first
            // box of each group. For example, Parameter[1, 1] = "5" (0x05) checks cb6 and cb8 and
            // clears cb7, cb9 and cb10 in the later passes.
            if ((param0_value & cb_value) == cb_value)
            {
                cb1.Checked = true;
            }
            else
            {
                cb1.Checked = false;
            }
            if ((param1_value & cb_value) == cb_value)
            {
                cb6.Checked = true;
            }
            else
            {
                cb6.Checked = false;
            }
            if ((param2_value & cb_value) == cb_value)
            {
                cb11.Checked = true;
            }
            else
            {
                cb11.Checked = false;
            }
            if ((param3_value & cb_value) == cb_value)
            {
                cb16.Checked = true;
            }
            else
            {
                cb16.Checked = false;
            }
            // Row 13 comes fifth in the group order even though it is not the fifth row, so its
            // bit goes to cb21 and not to row 4's boxes.
            if ((param13_value & cb_value) == cb_value)
            {
                cb21.Checked = true;
            }
            else
            {
                cb21.Checked = false;
            }
            if ((param4_value & cb_value) == cb_value)
            {
                cb26.Checked = true;
            }
            else
            {
                cb26.Checked = false;
            }
            if ((param5_value & cb_value) == cb_value)
            {
                cb31.Checked = true;
            }
            else
            {
                cb31.Checked = false;
            }
            if ((param6_value & cb_value) == cb_value)
            {
                cb36.Checked = true;
            }
            else
            {
                cb36.Checked = false;
            }
            if ((param7_value & cb_value) == cb_value)
            {
                cb41.Checked = true;
            }
            else
            {
                cb41.Checked = false;
            }
            if ((param8_value & cb_value) == cb_value)
            {
                cb46.Checked = true;
            }
            else
            {
                cb46.Checked = false;
            }
            // Row 10 comes before row 14 in the group order, so it drives cb51, and row 14 drives
            // cb56.
            if ((param10_value & cb_value) == cb_value)
            {
                cb51.Checked = true;
            }
            else
            {
                cb51.Checked = false;
            }
            if ((param14_value & cb_value) == cb_value)
            {
                cb56.Checked = true;
            }
            else
            {
                cb56.Checked = false;
            }
            // Row 11, column 1 drives cb61. Row 9, just below, drives cb66 because it comes later
            // in the group order than row 11.
            if ((param11_value & cb_value) == cb_value)
            {
                cb61.Checked = true;
            }
            else
            {
                cb61.Checked = false;
            }
            if ((param9_value & cb_value) == cb_value)
            {
                cb66.Checked = true;
            }
            else
            {
                cb66.Checked = false;
            }
            // The second mask from row 11 (column 2) fills the last group, starting at cb71.
            if ((param11_2_value & cb_value) == cb_value)
            {
                cb71.Checked = true;
            }
            else
            {
                cb71.Checked = false;
            }

            //CBV2
            cb_value = 0x02;
            // Bit 0x02 sets the second box of each group, which is the first box's number plus
            // one. With the mask 0x05 from the example above, cb7 is cleared here.
            if ((param0_value & cb_value) == cb_value)
            {
                cb2.Checked = true;
            }
            else
            {
                cb2.Checked = false;
            }
            if ((param1_value & cb_value) == cb_value)
            {
                cb7.Checked = true;
            }
            else
            {
                cb7.Checked = false;
            }
            if ((param2_value & cb_value) == cb_value)
            {
                cb12.Checked = true;
            }
            else
            {
                cb12.Checked = false;
            }
            if ((param3_value & cb_value) == cb_value)
            {
                cb17.Checked = true;
            }
            else
            {
                cb17.Checked = false;
            }
            if ((param13_value & cb_value) == cb_value)
            {
                cb22.Checked = true;
            }
            else
            {
                cb22.Checked = false;
            }
            if ((param4_value & cb_value) == cb_value)
            {
                cb27.Checked = true;
            }
            else
            {
                cb27.Checked = false;
            }
            if ((param5_value & cb_value) == cb_value)
            {
                cb32.Checked = true;
            }
            else
            {
                cb32.Checked = false;
            }
            if ((param6_value & cb_value) == cb_value)
            {
                cb37.Checked = true;
            }
            else
            {
                cb37.Checked = false;
            }
            if ((param7_value & cb_value) == cb_value)
            {
                cb42.Checked = true;
            }
            else
            {
                cb42.Checked = false;
            }
            if ((param8_value & cb_value) == cb_value)
            {
                cb47.Checked = true;
            }
            else
            {
                cb47.Checked = false;
            }
            if ((param10_value & cb_value) == cb_value)
            {
                cb52.Checked = true;
            }
            else
            {
                cb52.Checked = false;
            }
            if ((param14_value & cb_value) == cb_value)
            {
                cb57.Checked = true;
            }
            else
            {
                cb57.Checked = false;
            }
            if ((param11_value & cb_value) == cb_value)
            {
                cb62.Checked = true;
            }
            else
            {
                cb62.Checked = false;
            }
            if ((param9_value & cb_value) == cb_value)
            {
                cb67.Checked = true;
            }
            else
            {
                cb67.Checked = false;
            }
            if ((param11_2_value & cb_value) == cb_value)
            {
                cb72.Checked = true;
            }
            else
            {
                cb72.Checked = false;
            }

            //CBV4
            cb_value = 0x4;
            // Bit 0x04 sets the third box of each group. With the mask 0x05 from the example, cb8
            // is checked here.
            if ((param0_value & cb_value) == cb_value)
            {
                cb3.Checked = true;
            }
            else
            {
                cb3.Checked = false;
            }
            if ((param1_value & cb_value) == cb_value)
            {
                cb8.Checked = true;
            }
            else
            {
                cb8.Checked = false;
            }
            if ((param2_value & cb_value) == cb_value)
            {
                cb13.Checked = true;
            }
            else
            {
                cb13.Checked = false;
            }
            if ((param3_value & cb_value) == cb_value)
            {
                cb18.Checked = true;
            }
            else
            {
                cb18.Checked = false;
            }
            if ((param13_value & cb_value) == cb_value)
            {
                cb23.Checked = true;
            }
            else
            {
                cb23.Checked = false;
            }
            if ((param4_value & cb_value) == cb_value)
            {
                cb28.Checked = true;
            }
            else
            {
                cb28.Checked = false;
            }
            if ((param5_value & cb_value) == cb_value)
            {
                cb33.Checked = true;
            }
            else
            {
                cb33.Checked = false;
            }
            if ((param6_value & cb_value) == cb_value)
            {
                cb38.Checked = true;
            }
            else
            {
                cb38.Checked = false;
            }
            if ((param7_value & cb_value) == cb_value)
            {
                cb43.Checked = true;
            }
            else
            {
                cb43.Checked = false;
            }
            if ((param8_value & cb_value) == cb_value)
            {
                cb48.Checked = true;
            }
            else
            {
                cb48.Checked = false;
            }
            if ((param10_value & cb_value) == cb_value)
            {
                cb53.Checked = true;
            }
            else
            {
                cb53.Checked = false;
            }
            if ((param14_value & cb_value) == cb_value)
            {
                cb58.Checked = true;
            }
            else
            {
                cb58.Checked = false;
            }
            if ((param11_value & cb_value) == cb_value)
            {
                cb63.Checked = true;
            }
            else
            {
                cb63.Checked = false;
            }
            if ((param9_value & cb_value) == cb_value)
            {
                cb68.Checked = true;
            }
            else
            {
                cb68.Checked = false;
            }
            if ((param11_2_value & cb_value) == cb_value)
            {
                cb73.Checked = true;
            }
            else
            {
                cb73.Checked = false;
            }

            //CBV8
            cb_value = 0x8;
            // Bit 0x08 sets the fourth box of each group.
            if ((param0_value & cb_value) == cb_value)
            {
                cb4.Checked = true;
            }
            else
            {
                cb4.Checked = false;
            }
            if ((param1_value & cb_value) == cb_value)
            {
                cb9.Checked = true;
            }
            else
            {
                cb9.Checked = false;
            }
            if ((param2_value & cb_value) == cb_value)
            {
                cb14.Checked = true;
            }
            else
            {
                cb14.Checked = false;
            }
            if ((param3_value & cb_value) == cb_value)
            {
                cb19.Checked = true;
            }
            else
            {
                cb19.Checked = false;
            }
            if ((param13_value & cb_value) == cb_value)
            {
                cb24.Checked = true;
            }
            else
            {
                cb24.Checked = false;
            }
            if ((param4_value & cb_value) == cb_value)
            {
                cb29.Checked = true;
            }
            else
            {
                cb29.Checked = false;
            }
            if ((param5_value & cb_value) == cb_value)
            {
                cb34.Checked = true;
            }
            else
            {
                cb34.Checked = false;
            }
            if ((param6_value & cb_value) == cb_value)
            {
                cb39.Checked = true;
            }
            else
            {
                cb39.Checked = false;
            }
            if ((param7_value & cb_value) == cb_value)
            {
                cb44.Checked = true;
            }
            else
            {
                cb44.Checked = false;
            }
            if ((param8_value & cb_value) == cb_value)
            {
                cb49.Checked = true;
            }
            else
            {
                cb49.Checked = false;
            }
            if ((param10_value & cb_value) == cb_value)
            {
                cb54.Checked = true;
            }
            else
            {
                cb54.Checked = false;
            }
            if ((param14_value & cb_value) == cb_value)
            {
                cb59.Checked = true;
            }
            else
            {
                cb59.Checked = false;
            }
            if ((param11_value & cb_value) == cb_value)
            {
                cb64.Checked = true;
            }
            else
            {
                cb64.Checked = false;
            }
            if ((param9_value & cb_value) == cb_value)
            {
                cb69.Checked = true;
            }
            else
            {
                cb69.Checked = false;
            }
            if ((param11_2_value & cb_value) == cb_value)
            {
                cb74.Checked = true;
            }
            else
            {
                cb74.Checked = false;
            }

            //CBV16
            cb_value = 0x10;
            // Bit 0x10 is the highest bit read. It sets the fifth and last box of each group, cb5
            // through cb75 in steps of five.
            if ((param0_value & cb_value) == cb_value)
            {
                cb5.Checked = true;
            }
            else
            {
                cb5.Checked = false;
            }
            if ((param1_value & cb_value) == cb_value)
            {
                cb10.Checked = true;
            }
            else
            {
                cb10.Checked = false;
            }
            if ((param2_value & cb_value) == cb_value)
            {
                cb15.Checked = true;
            }
            else
            {
                cb15.Checked = false;
            }
            if ((param3_value & cb_value) == cb_value)
            {
                cb20.Checked = true;
            }
            else
            {
                cb20.Checked = false;
            }
            if ((param13_value & cb_value) == cb_value)
            {
                cb25.Checked = true;
            }
            else
            {
                cb25.Checked = false;
            }
            if ((param4_value & cb_value) == cb_value)
            {
                cb30.Checked = true;
            }
            else
            {
                cb30.Checked = false;
            }
            if ((param5_value & cb_value) == cb_value)
            {
                cb35.Checked = true;
            }
            else
            {
                cb35.Checked = false;
            }
            if ((param6_value & cb_value) == cb_value)
            {
                cb40.Checked = true;
            }
            else
            {
                cb40.Checked = false;
            }
            if ((param7_value & cb_value) == cb_value)
            {
                cb45.Checked = true;
            }
            else
            {
                cb45.Checked = false;
            }
            if ((param8_value & cb_value) == cb_value)
            {
                cb50.Checked = true;
            }
            else
            {
                cb50.Checked = false;
            }
            if ((param10_value & cb_value) == cb_value)
            {
                cb55.Checked = true;
            }
            else
            {
                cb55.Checked = false;
            }
            if ((param14_value & cb_value) == cb_value)
            {
                cb60.Checked = true;
            }
            else
            {
                cb60.Checked = false;
            }
            if ((param11_value & cb_value) == cb_value)
            {
                cb65.Checked = true;
            }
            else
            {
                cb65.Checked = false;
            }
            if ((param9_value & cb_value) == cb_value)
            {
                cb70.Checked = true;
            }
            else
            {
                cb70.Checked = false;
            }
            if ((param11_2_value & cb_value) == cb_value)
            {
                cb75.Checked = true;
            }
            else
            {
                cb75.Checked = false;
            }

            //Relaistest-->für Sperre
            strRelaistestsperre = Parameter[9, 0];
            // The exact text of Parameter[9, 0] decides what is enabled. Only "7", "15", "63" or
            // "255" enable row 9's mask boxes (cb66 to cb70) and numericUpDown5. The test is a
            // plain string comparison, so "015" or " 15" disable them. Their checked state and
            // value were already loaded above, whether or not they are enabled.
            if ((strRelaistestsperre != "7") && (strRelaistestsperre != "15") && (strRelaistestsperre != "63") && (strRelaistestsperre != "255"))
            {
                // Disabling only locks these controls against input. What they show stays as it
                // was loaded from row 9.
                cb66.Enabled = false;
                cb67.Enabled = false;
                cb68.Enabled = false;
                cb69.Enabled = false;
                cb70.Enabled = false;
                numericUpDown5.Enabled = false;
            }
            else
            {
                cb66.Enabled = true;
                cb67.Enabled = true;
                cb68.Enabled = true;
                cb69.Enabled = true;
                cb70.Enabled = true;
                numericUpDown5.Enabled = true;
            }
            // A second set of values gates checkBox2 to checkBox4. "15", "63" and "255" enable
            // both sets of controls. "7" enables only the first set, "9" and "31" enable only this
            // one, and any other text leaves both sets disabled.
            if ((strRelaistestsperre != "9") && (strRelaistestsperre != "15") && (strRelaistestsperre != "31") && (strRelaistestsperre != "63") && (strRelaistestsperre != "255"))
            {
                checkBox2.Enabled = false;
                checkBox3.Enabled = false;
                checkBox4.Enabled = false;
            }
            else
            {
                checkBox2.Enabled = true;
                checkBox3.Enabled = true;
                checkBox4.Enabled = true;
            }

            // The layout depends on the device type. On CDMR-51 two group boxes are hidden and
            // groupBox9 moves up into groupBox7's place. Every other type restores the full
            // layout, so switching the type back and forth between calls keeps the form
            // consistent.
            if (Parameter_Type == "CDMR-51")
            {
                // groupBox7's position is copied before the box is hidden, while the panel is
                // still scrolled to the top. This means groupBox9 lands where groupBox7 was drawn.
                var newlocation = new System.Drawing.Point();
                newlocation.X = groupBox7.Location.X;
                newlocation.Y = groupBox7.Location.Y;
                groupBox7.Visible = false;
                groupBox14.Visible = false;
                groupBox9.Location = newlocation;
                // On CDMR-51 the checkboxes for row 13 (cb21 to cb25) and row 14 (cb56 to cb60)
                // are disabled. Their checked state from the masks is left as it was set above.
                cb21.Enabled = false;
                cb22.Enabled = false;
                cb23.Enabled = false;
                cb24.Enabled = false;
                cb25.Enabled = false;
                cb56.Enabled = false;
                cb57.Enabled = false;
                cb58.Enabled = false;
                cb59.Enabled = false;
                cb60.Enabled = false;
                // Setting the minimum and maximum width to the current width allows the user to
                // resize the form only vertically. The compact CDMR-51 layout allows heights from
                // 690 to 883 pixels.
                this.MinimumSize = new Size(this.Width, 690);
                this.MaximumSize = new Size(this.Width, 883);
            }
            else
            {
                // The full layout shows both boxes again and re-enables the checkboxes that
                // CDMR-51 disabled, so a form left in the compact layout by an earlier call is
                // reset.
                groupBox7.Visible = true;
                groupBox14.Visible = true;
                // The stored groupboxlocation field is moved by the vertical scroll value read at
                // the start. It is used to place groupBox9 and then moved back, so the field keeps
                // its unshifted position for the next call. Because Point is a struct, groupBox9
                // receives a copy and is not changed when the field is moved back.
                groupboxlocation.Y = groupboxlocation.Y + panel1_width;
                groupBox9.Location = groupboxlocation;
                groupboxlocation.Y = groupboxlocation.Y - panel1_width;
                cb21.Enabled = true;
                cb22.Enabled = true;
                cb23.Enabled = true;
                cb24.Enabled = true;
                cb25.Enabled = true;
                cb56.Enabled = true;
                cb57.Enabled = true;
                cb58.Enabled = true;
                cb59.Enabled = true;
                cb60.Enabled = true;
                // The full layout allows heights up to 972 pixels. This is 89 more than the
                // CDMR-51 maximum, which leaves room for the boxes that are visible again.
                this.MinimumSize = new Size(this.Width, 690);
                this.MaximumSize = new Size(this.Width, 972);
                // The form's resize handler is called directly, with this form as sender and empty
                // event args. Its layout work therefore runs now, whether or not the size limits
                // above caused a Resize event.
                Form1_Resize(this, EventArgs.Empty);
            }
        }
    }
}
