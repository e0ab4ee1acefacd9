/*
 * Copies the values on the parameter screen into three parallel string tables, addressed as [row,
 * column]: Parameter holds the current value, and Parameter_obergrenze and Parameter_untergrenze
 * hold each control's upper and lower limit. Numeric controls are read as decimals, divided by a
 * fixed factor chosen by row and, for some rows, by Parameter_Type, and stored as text. Check
 * boxes become "1" or "0", and combo box text becomes a numeric code. The step mode in
 * Parameter[11, 3] is set before the per-row blocks, because it decides which pair of columns
 * those blocks write. A final block packs 75 check boxes into 15 bit masks, stored mostly in
 * column 1.
 */
using System;
using System.Net.Sockets;
using System.IO.Ports;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Pdf;


namespace CDMR_Kommunikation_V2._0
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing; its only effects are writes into Parameter,
        /// Parameter_obergrenze and Parameter_untergrenze. These must already hold at least rows 0
        /// to 14 and columns 1 to 7, or an IndexOutOfRangeException is thrown. It reads the
        /// controls directly, so WinForms requires it to run on the thread that created them. Cells
        /// in the column pair the current step mode does not select keep their earlier contents, so
        /// saving once in each mode leaves both pairs filled.
        /// </summary>
        public void saveParameter()
        {
            //Variable declarations
            double n = 0.1;
            // Set Step columns 6 and 7 are stored in units of this factor, so a control showing 1
            // is written as 1 / 0.02 = 50. Every row's Set Step Spannung and Set Step Strom values
            // use this divisor. None of them depends on Parameter_Type.
            double SetStepVoltage_Multiplikator = 0.02;
            // Divisor for columns 2 and 3 of rows 4 to 7, which hold the pulse step times. A
            // control value of 2 is stored as 2 / 0.01 = 200. Like the other two fixed factors, it
            // ignores Parameter_Type.
            double SetStepCurrent_Multiplikator = 0.01;
            // Divisor for columns 6 and 7 of row 8 and columns 2 and 3 of row 14. A control value
            // of 5 is stored as 5 / 0.1 = 50, whatever the device type.
            double SetStepRestzeit_Multiplikator = 0.1;
            

            //Cdmr-62 setstep spannung und strom haben eine abweichende Zahlenwert aufbereitung!
            if (Parameter_Type == "CDMR-62")
            {
                // For a CDMR-62, dividing by 0.1 multiplies by ten, so a control value of 5 is
                // stored as 50 in every mode-dependent column. The string comparison is exact and
                // case-sensitive, so any other spelling takes the else branch.
                n = 0.1;
            }
            else
            {
                // Every other type stores the mode-dependent values unchanged; 5 stays 5. This
                // includes a null or empty Parameter_Type. One of these two assignments always
                // replaces the starting value 0.1.
                n = 1;
            }

                    // These four controls are stored without any divisor. Convert.ToString on a
                    // decimal or double formats with the current culture, so each number written
                    // in this method uses that culture's decimal separator.
                    Parameter_obergrenze[11, 5] = Convert.ToString(numericUpDown1.Maximum);         //Summenprüfung
                    Parameter_untergrenze[11, 5] = Convert.ToString(numericUpDown1.Minimum);
                    // NumericUpDown keeps Value between Minimum and Maximum, so the three cells of
                    // one [row, column] written here form a consistent limit-and-value triple.
                    Parameter[11, 5] = Convert.ToString(numericUpDown1.Value);
                    Parameter_obergrenze[11, 4] = Convert.ToString(numericUpDown2.Maximum);     //Summenstop
                    Parameter_untergrenze[11, 4] = Convert.ToString(numericUpDown2.Minimum);
                    Parameter[11, 4] = Convert.ToString(numericUpDown2.Value);
                    Parameter_obergrenze[11, 7] = Convert.ToString(numericUpDown4.Maximum);     //Initialwert
                    Parameter_untergrenze[11, 7] = Convert.ToString(numericUpDown4.Minimum);
                    Parameter[11, 7] = Convert.ToString(numericUpDown4.Value);
                    // Row 9 column 2 comes from numericUpDown5. Columns 3 to 5 of the same row are
                    // filled from the three Zuschaltoption check boxes below.
                    Parameter_obergrenze[9, 2] = Convert.ToString(numericUpDown5.Maximum);      //Schleppzeiger
                    Parameter_untergrenze[9, 2] = Convert.ToString(numericUpDown5.Minimum);
                    Parameter[9, 2] = Convert.ToString(numericUpDown5.Value);

                    
                    //Summenprüfung (SP) zuscharten zum AIP-TC/AIP-VL oder zum DPC34 (wenn SP Aktiv)
		            if (checkBox1.Checked) {
                        // A checked box stores the text "1" and an unchecked one "0". There is no
                        // third state, so the cell is overwritten on every call.
                        Parameter[11, 6] = "1";
                    }
                    //IL1-IL3 
                    else
                    {
                        Parameter[11 ,6] = "0";
                    }
                   
                    //Zuschaltoption - IL1
		            if (checkBox2.Checked) {
                        // checkBox2, checkBox3 and checkBox4 map in order to columns 3, 4 and 5 of
                        // row 9, each with the same "1"/"0" text.
                        Parameter[9, 3] = "1";
                    }
                    //Aus
                    else
                    {
                        Parameter[9, 3] = "0";
                    }

                    //Zuschaltoption - IL2
		            if (checkBox3.Checked) {
                        Parameter[9, 4] = "1";
                    }
                    else
                    {
                        Parameter[9, 4] = "0";
                    }

                   //Zuschaltoption - IL3
		            if (checkBox4.Checked) {
                        Parameter[9, 5] = "1";
                    }
                    else
                    {
                        Parameter[9, 5] = "0";
                    }

                // The step mode chosen on this screen is stored first, so that the column choices
                // below follow it; the end of the method stores the same value again.
                Parameter[11, 3] = domainUpDown1.SelectedIndex == 1 ? "1" : "0";
		        //Parallelschaltung 
                if (Parameter[11, 3] == "0")
                {
                    // Stern ("0") takes columns 2 and 3, Dreieck ("1") the else branch and
                    // columns 4 and 5.
                    Parameter_obergrenze[1, 2] = Convert.ToString(Convert.ToDouble(numericUpDown6.Maximum) / n);
                    // Each control feeds three cells at the same [row, column]: Maximum goes to
                    // Parameter_obergrenze, Minimum to Parameter_untergrenze and Value to
                    // Parameter. Each is converted from decimal to double, divided by n and stored
                    // as text. With n = 0.1, a range of 0 to 10 becomes 0 to 100.
                    Parameter_untergrenze[1, 2] = Convert.ToString(Convert.ToDouble(numericUpDown6.Minimum) / n);
                    // Value and both limits use the same positive divisor, so the stored value
                    // keeps its place between the stored limits. A value of 3 in a 0 to 10 range
                    // becomes 30 within 0 to 100 for a CDMR-62.
                    Parameter[1, 2] = Convert.ToString(Convert.ToDouble(numericUpDown6.Value) / n);
                }
                else
                {
                    // In the other step mode, the same control lands in column 4 instead of column
                    // 2. Columns 2 and 4 of this row are therefore never both written in one call.
                    Parameter_obergrenze[1, 4] = Convert.ToString(Convert.ToDouble(numericUpDown6.Maximum) / n);
                    Parameter_untergrenze[1, 4] = Convert.ToString(Convert.ToDouble(numericUpDown6.Minimum) / n);
                    Parameter[1, 4] = Convert.ToString(Convert.ToDouble(numericUpDown6.Value) / n);
                }
                //Serienschaltung
                if (Parameter[11, 3] == "0")
                {
                    // numericUpDown7 follows the same rule one column to the right: column 3 when
                    // Parameter[11, 3] is "0", column 5 otherwise.
                    Parameter_obergrenze[1, 3] = Convert.ToString(Convert.ToDouble(numericUpDown7.Maximum) / n);
                    Parameter_untergrenze[1, 3] = Convert.ToString(Convert.ToDouble(numericUpDown7.Minimum) / n);
                    Parameter[1, 3] = Convert.ToString(Convert.ToDouble(numericUpDown7.Value) / n);
                }
                else
                {
                    Parameter_obergrenze[1, 5] = Convert.ToString(Convert.ToDouble(numericUpDown7.Maximum) / n);
                    Parameter_untergrenze[1, 5] = Convert.ToString(Convert.ToDouble(numericUpDown7.Minimum) / n);
                    Parameter[1, 5] = Convert.ToString(Convert.ToDouble(numericUpDown7.Value) / n);
                }
                //Set Step Spannung
                Parameter_obergrenze[1, 6] = Convert.ToString(Convert.ToDouble(numericUpDown8.Maximum) / SetStepVoltage_Multiplikator);
                // Columns 6 and 7 are written in both step modes and are always divided by 0.02,
                // not by n, so a CDMR-62 stores them in the same units as any other type.
                Parameter_untergrenze[1, 6] = Convert.ToString(Convert.ToDouble(numericUpDown8.Minimum) / SetStepVoltage_Multiplikator);
                Parameter[1, 6] = Convert.ToString(Convert.ToDouble(numericUpDown8.Value) / SetStepVoltage_Multiplikator);
                //Set Step Strom
                Parameter_obergrenze[1, 7] = Convert.ToString(Convert.ToDouble(numericUpDown9.Maximum) / SetStepVoltage_Multiplikator);
                // The Strom value uses the same 0.02 divisor as the Spannung value above, so a
                // control value of 0.5 is stored as 25.
                Parameter_untergrenze[1, 7] = Convert.ToString(Convert.ToDouble(numericUpDown9.Minimum) / SetStepVoltage_Multiplikator);
                Parameter[1, 7] = Convert.ToString(Convert.ToDouble(numericUpDown9.Value) / SetStepVoltage_Multiplikator);

                
                
                    //Parallelschaltung 
                if (Parameter[11, 3] == "0")
                {
                    Parameter_obergrenze[0, 2] = Convert.ToString(Convert.ToDouble(numericUpDown10.Maximum) / n);
                    // Row 0 repeats the layout of row 1 using numericUpDown10 to numericUpDown13.
                    // Two mode-dependent columns are scaled by n, then columns 6 and 7 are scaled
                    // by 0.02.
                    Parameter_untergrenze[0, 2] = Convert.ToString(Convert.ToDouble(numericUpDown10.Minimum) / n);
                    Parameter[0, 2] = Convert.ToString(Convert.ToDouble(numericUpDown10.Value) / n);
                }
                else
                {
                    Parameter_obergrenze[0, 4] = Convert.ToString(Convert.ToDouble(numericUpDown10.Maximum) / n);
                    Parameter_untergrenze[0, 4] = Convert.ToString(Convert.ToDouble(numericUpDown10.Minimum) / n);
                    Parameter[0, 4] = Convert.ToString(Convert.ToDouble(numericUpDown10.Value) / n);
                }
                //Serienschaltung
                if (Parameter[11, 3] == "0")
                {
                    // numericUpDown11 goes to column 3 in the "0" mode and to column 5 otherwise,
                    // the same pairing as row 1.
                    Parameter_obergrenze[0, 3] = Convert.ToString(Convert.ToDouble(numericUpDown11.Maximum) / n);
                    Parameter_untergrenze[0, 3] = Convert.ToString(Convert.ToDouble(numericUpDown11.Minimum) / n);
                    Parameter[0, 3] = Convert.ToString(Convert.ToDouble(numericUpDown11.Value) / n);
                }
                else
                {
                    Parameter_obergrenze[0, 5] = Convert.ToString(Convert.ToDouble(numericUpDown11.Maximum) / n);
                    Parameter_untergrenze[0, 5] = Convert.ToString(Convert.ToDouble(numericUpDown11.Minimum) / n);
                    Parameter[0, 5] = Convert.ToString(Convert.ToDouble(numericUpDown11.Value) / n);
                }
                //Set Step Spannung
		        Parameter_obergrenze[0, 6] = Convert.ToString(Convert.ToDouble(numericUpDown12.Maximum) / SetStepVoltage_Multiplikator);
                // Row 0's Set Step Spannung and Strom do not depend on the step mode or the device
                // type.
                Parameter_untergrenze[0, 6] = Convert.ToString(Convert.ToDouble(numericUpDown12.Minimum) / SetStepVoltage_Multiplikator);
                Parameter[0, 6] = Convert.ToString(Convert.ToDouble(numericUpDown12.Value) / SetStepVoltage_Multiplikator);
                //Set Step Strom
		        Parameter_obergrenze[0, 7] = Convert.ToString(Convert.ToDouble(numericUpDown13.Maximum) / SetStepVoltage_Multiplikator);
                Parameter_untergrenze[0, 7] = Convert.ToString(Convert.ToDouble(numericUpDown13.Minimum) / SetStepVoltage_Multiplikator);
                Parameter[0, 7] = Convert.ToString(Convert.ToDouble(numericUpDown13.Value) / SetStepVoltage_Multiplikator);

                
                //Aus-/ Einschaltbedingung, von dieser Parameterstelle wird in AbäU noch der Winkel und die Spannung/Strom Bedingung ausgelesen                        
                if (Parameter[11, 3] == "0")
                {
                    // Row 2 is filled in the same pattern from numericUpDown14 to numericUpDown17.
                    // Whether columns 2/3 or 4/5 are written depends only on Parameter[11, 3], set
                    // before these blocks.
                    Parameter_obergrenze[2, 2] = Convert.ToString(Convert.ToDouble(numericUpDown14.Maximum) / n);
                    Parameter_untergrenze[2, 2] = Convert.ToString(Convert.ToDouble(numericUpDown14.Minimum) / n);
                    Parameter[2, 2] = Convert.ToString(Convert.ToDouble(numericUpDown14.Value) / n);
                }
                else
                {
                    Parameter_obergrenze[2, 4] = Convert.ToString(Convert.ToDouble(numericUpDown14.Maximum) / n);
                    Parameter_untergrenze[2, 4] = Convert.ToString(Convert.ToDouble(numericUpDown14.Minimum) / n);
                    Parameter[2, 4] = Convert.ToString(Convert.ToDouble(numericUpDown14.Value) / n);
                }
                //Serienschaltung
                if (Parameter[11, 3] == "0")
                {
                    // The second mode-dependent value of row 2 goes to column 3 or column 5,
                    // divided by n like column 2 or 4 above.
                    Parameter_obergrenze[2, 3] = Convert.ToString(Convert.ToDouble(numericUpDown15.Maximum) / n);
                    Parameter_untergrenze[2, 3] = Convert.ToString(Convert.ToDouble(numericUpDown15.Minimum) / n);
                    Parameter[2, 3] = Convert.ToString(Convert.ToDouble(numericUpDown15.Value) / n);
                }
                else
                {
                    Parameter_obergrenze[2, 5] = Convert.ToString(Convert.ToDouble(numericUpDown15.Maximum) / n);
                    Parameter_untergrenze[2, 5] = Convert.ToString(Convert.ToDouble(numericUpDown15.Minimum) / n);
                    Parameter[2, 5] = Convert.ToString(Convert.ToDouble(numericUpDown15.Value) / n);
                }
                //Set Step Spannung
		        Parameter_obergrenze[2, 6] = Convert.ToString(Convert.ToDouble(numericUpDown16.Maximum) / SetStepVoltage_Multiplikator);
                Parameter_untergrenze[2, 6] = Convert.ToString(Convert.ToDouble(numericUpDown16.Minimum) / SetStepVoltage_Multiplikator);
                Parameter[2, 6] = Convert.ToString(Convert.ToDouble(numericUpDown16.Value) / SetStepVoltage_Multiplikator);
                //Set Step Strom
		        Parameter_obergrenze[2, 7] = Convert.ToString(Convert.ToDouble(numericUpDown17.Maximum) / SetStepVoltage_Multiplikator);
                Parameter_untergrenze[2, 7] = Convert.ToString(Convert.ToDouble(numericUpDown17.Minimum) / SetStepVoltage_Multiplikator);
                Parameter[2, 7] = Convert.ToString(Convert.ToDouble(numericUpDown17.Value) / SetStepVoltage_Multiplikator);

                
                
                    //Parallelschaltung 
                if (Parameter[11, 3] == "0")
                {
                    // Row 3 follows the same pattern, using numericUpDown18 to numericUpDown21.
                    Parameter_obergrenze[3, 2] = Convert.ToString(Convert.ToDouble(numericUpDown18.Maximum) / n);
                    Parameter_untergrenze[3, 2] = Convert.ToString(Convert.ToDouble(numericUpDown18.Minimum) / n);
                    Parameter[3, 2] = Convert.ToString(Convert.ToDouble(numericUpDown18.Value) / n);
                }
                else
                {
                    Parameter_obergrenze[3, 4] = Convert.ToString(Convert.ToDouble(numericUpDown18.Maximum) / n);
                    Parameter_untergrenze[3, 4] = Convert.ToString(Convert.ToDouble(numericUpDown18.Minimum) / n);
                    Parameter[3, 4] = Convert.ToString(Convert.ToDouble(numericUpDown18.Value) / n);
                }
                //Serienschaltung
                if (Parameter[11, 3] == "0")
                {
                    Parameter_obergrenze[3, 3] = Convert.ToString(Convert.ToDouble(numericUpDown19.Maximum) / n);
                    Parameter_untergrenze[3, 3] = Convert.ToString(Convert.ToDouble(numericUpDown19.Minimum) / n);
                    Parameter[3, 3] = Convert.ToString(Convert.ToDouble(numericUpDown19.Value) / n);
                }
                else
                {
                    Parameter_obergrenze[3, 5] = Convert.ToString(Convert.ToDouble(numericUpDown19.Maximum) / n);
                    Parameter_untergrenze[3, 5] = Convert.ToString(Convert.ToDouble(numericUpDown19.Minimum) / n);
                    Parameter[3, 5] = Convert.ToString(Convert.ToDouble(numericUpDown19.Value) / n);
                }
                //Set Step Spannung
		        Parameter_obergrenze[3, 6] = Convert.ToString(Convert.ToDouble(numericUpDown20.Maximum) / SetStepVoltage_Multiplikator);
                Parameter_untergrenze[3, 6] = Convert.ToString(Convert.ToDouble(numericUpDown20.Minimum) / SetStepVoltage_Multiplikator);
                Parameter[3, 6] = Convert.ToString(Convert.ToDouble(numericUpDown20.Value) / SetStepVoltage_Multiplikator);
                //Set Step Strom
		        Parameter_obergrenze[3, 7] = Convert.ToString(Convert.ToDouble(numericUpDown21.Maximum) / SetStepVoltage_Multiplikator);
                Parameter_untergrenze[3, 7] = Convert.ToString(Convert.ToDouble(numericUpDown21.Minimum) / SetStepVoltage_Multiplikator);
                Parameter[3, 7] = Convert.ToString(Convert.ToDouble(numericUpDown21.Value) / SetStepVoltage_Multiplikator);

                
                //Kennzahl Einspeisepunkt
                if (Parameter[11, 3] == "0")
                {
                    // Row 13 is filled here, between rows 3 and 10, from numericUpDown22 to
                    // numericUpDown25. The order of the blocks follows the controls, not the row
                    // numbers.
                    Parameter_obergrenze[13, 2] = Convert.ToString(Convert.ToDouble(numericUpDown22.Maximum) / n);
                    Parameter_untergrenze[13, 2] = Convert.ToString(Convert.ToDouble(numericUpDown22.Minimum) / n);
                    Parameter[13, 2] = Convert.ToString(Convert.ToDouble(numericUpDown22.Value) / n);
                }
                else
                {
                    Parameter_obergrenze[13, 4] = Convert.ToString(Convert.ToDouble(numericUpDown22.Maximum) / n);
                    Parameter_untergrenze[13, 4] = Convert.ToString(Convert.ToDouble(numericUpDown22.Minimum) / n);
                    Parameter[13, 4] = Convert.ToString(Convert.ToDouble(numericUpDown22.Value) / n);
                }
                //Serienschaltung
                if (Parameter[11, 3] == "0")
                {
                    // As in the other mode-dependent rows, this value is divided by n, so it is
                    // ten times the shown value for a CDMR-62.
                    Parameter_obergrenze[13, 3] = Convert.ToString(Convert.ToDouble(numericUpDown23.Maximum) / n);
                    Parameter_untergrenze[13, 3] = Convert.ToString(Convert.ToDouble(numericUpDown23.Minimum) / n);
                    Parameter[13, 3] = Convert.ToString(Convert.ToDouble(numericUpDown23.Value) / n);
                }
                else
                {
                    Parameter_obergrenze[13, 5] = Convert.ToString(Convert.ToDouble(numericUpDown23.Maximum) / n);
                    Parameter_untergrenze[13, 5] = Convert.ToString(Convert.ToDouble(numericUpDown23.Minimum) / n);
                    Parameter[13, 5] = Convert.ToString(Convert.ToDouble(numericUpDown23.Value) / n);
                }
                //Set Step Spannung
		        Parameter_obergrenze[13, 6] = Convert.ToString(Convert.ToDouble(numericUpDown24.Maximum) / SetStepVoltage_Multiplikator);
                Parameter_untergrenze[13, 6] = Convert.ToString(Convert.ToDouble(numericUpDown24.Minimum) / SetStepVoltage_Multiplikator);
                Parameter[13, 6] = Convert.ToString(Convert.ToDouble(numericUpDown24.Value) / SetStepVoltage_Multiplikator);
                //Set Step Strom
		        Parameter_obergrenze[13, 7] = Convert.ToString(Convert.ToDouble(numericUpDown25.Maximum) / SetStepVoltage_Multiplikator);
                Parameter_untergrenze[13, 7] = Convert.ToString(Convert.ToDouble(numericUpDown25.Minimum) / SetStepVoltage_Multiplikator);
                Parameter[13, 7] = Convert.ToString(Convert.ToDouble(numericUpDown25.Value) / SetStepVoltage_Multiplikator);

                
                //Dauerprüfung
                if (Parameter[11, 3] == "0")
                {
                    // Row 10 is the last row whose columns depend on the step mode and whose
                    // values are scaled by n. It uses numericUpDown26 to numericUpDown29.
                    Parameter_obergrenze[10, 2] = Convert.ToString(Convert.ToDouble(numericUpDown26.Maximum) / n);
                    Parameter_untergrenze[10, 2] = Convert.ToString(Convert.ToDouble(numericUpDown26.Minimum) / n);
                    Parameter[10, 2] = Convert.ToString(Convert.ToDouble(numericUpDown26.Value) / n);
                }
                else
                {
                    Parameter_obergrenze[10, 4] = Convert.ToString(Convert.ToDouble(numericUpDown26.Maximum) / n);
                    Parameter_untergrenze[10, 4] = Convert.ToString(Convert.ToDouble(numericUpDown26.Minimum) / n);
                    Parameter[10, 4] = Convert.ToString(Convert.ToDouble(numericUpDown26.Value) / n);
                }
                //Serienschaltung
                if (Parameter[11, 3] == "0")
                {
                    Parameter_obergrenze[10, 3] = Convert.ToString(Convert.ToDouble(numericUpDown27.Maximum) / n);
                    Parameter_untergrenze[10, 3] = Convert.ToString(Convert.ToDouble(numericUpDown27.Minimum) / n);
                    Parameter[10, 3] = Convert.ToString(Convert.ToDouble(numericUpDown27.Value) / n);
                }
                else
                {
                    Parameter_obergrenze[10, 5] = Convert.ToString(Convert.ToDouble(numericUpDown27.Maximum) / n);
                    Parameter_untergrenze[10, 5] = Convert.ToString(Convert.ToDouble(numericUpDown27.Minimum) / n);
                    Parameter[10, 5] = Convert.ToString(Convert.ToDouble(numericUpDown27.Value) / n);
                }
                //Set Step Spannung
		        Parameter_obergrenze[10, 6] = Convert.ToString(Convert.ToDouble(numericUpDown28.Maximum) / SetStepVoltage_Multiplikator);
                // Columns 6 and 7 of row 10 use the fixed 0.02 divisor like every earlier row.
                Parameter_untergrenze[10, 6] = Convert.ToString(Convert.ToDouble(numericUpDown28.Minimum) / SetStepVoltage_Multiplikator);
                Parameter[10, 6] = Convert.ToString(Convert.ToDouble(numericUpDown28.Value) / SetStepVoltage_Multiplikator);
                //Set Step Strom
		        Parameter_obergrenze[10, 7] = Convert.ToString(Convert.ToDouble(numericUpDown29.Maximum) / SetStepVoltage_Multiplikator);
                Parameter_untergrenze[10, 7] = Convert.ToString(Convert.ToDouble(numericUpDown29.Minimum) / SetStepVoltage_Multiplikator);
                Parameter[10, 7] = Convert.ToString(Convert.ToDouble(numericUpDown29.Value) / SetStepVoltage_Multiplikator);

                
                //Testzeit Pulsschritt
                Parameter_obergrenze[5, 2] = Convert.ToString(Convert.ToDouble(numericUpDown30.Maximum) / SetStepCurrent_Multiplikator);
                // From here on, no block checks the step mode or Parameter_Type. Rows 4 to 7
                // always use columns 2, 3, 6 and 7. Their two time columns are divided by 0.01, so
                // 1.5 is stored as 150.
                Parameter_untergrenze[5, 2] = Convert.ToString(Convert.ToDouble(numericUpDown30.Minimum) / SetStepCurrent_Multiplikator);
                Parameter[5, 2] = Convert.ToString(Convert.ToDouble(numericUpDown30.Value) / SetStepCurrent_Multiplikator);
                //Serienschaltung
                Parameter_obergrenze[5, 3] = Convert.ToString(Convert.ToDouble(numericUpDown31.Maximum) / SetStepCurrent_Multiplikator);
                // Column 3 of row 5 is written in both step modes, so columns 4 and 5 of rows 4 to
                // 7 are never touched by this method.
                Parameter_untergrenze[5, 3] = Convert.ToString(Convert.ToDouble(numericUpDown31.Minimum) / SetStepCurrent_Multiplikator);
                Parameter[5, 3] = Convert.ToString(Convert.ToDouble(numericUpDown31.Value) / SetStepCurrent_Multiplikator);
                //Set Step Spannung
                Parameter_obergrenze[5, 6] = Convert.ToString(Convert.ToDouble(numericUpDown32.Maximum) / SetStepVoltage_Multiplikator);
                // Columns 6 and 7 of row 5 use the 0.02 divisor again. With no n in these rows, a
                // CDMR-62 stores the same numbers as other types.
                Parameter_untergrenze[5, 6] = Convert.ToString(Convert.ToDouble(numericUpDown32.Minimum) / SetStepVoltage_Multiplikator);
                Parameter[5, 6] = Convert.ToString(Convert.ToDouble(numericUpDown32.Value) / SetStepVoltage_Multiplikator);
                //Set Step Strom
		        Parameter_obergrenze[5, 7] = Convert.ToString(Convert.ToDouble(numericUpDown33.Maximum) / SetStepVoltage_Multiplikator);
                Parameter_untergrenze[5, 7] = Convert.ToString(Convert.ToDouble(numericUpDown33.Minimum) / SetStepVoltage_Multiplikator);
                Parameter[5, 7] = Convert.ToString(Convert.ToDouble(numericUpDown33.Value) / SetStepVoltage_Multiplikator);

                
                //Pausezeit Pulsschritt
                Parameter_obergrenze[4, 2] = Convert.ToString(Convert.ToDouble(numericUpDown34.Maximum) / SetStepCurrent_Multiplikator);
                // Row 4 is written after row 5, from numericUpDown34 to numericUpDown37, with the
                // same two divisors.
                Parameter_untergrenze[4, 2] = Convert.ToString(Convert.ToDouble(numericUpDown34.Minimum) / SetStepCurrent_Multiplikator);
                Parameter[4, 2] = Convert.ToString(Convert.ToDouble(numericUpDown34.Value) / SetStepCurrent_Multiplikator);
                //Serienschaltung
                Parameter_obergrenze[4, 3] = Convert.ToString(Convert.ToDouble(numericUpDown35.Maximum) / SetStepCurrent_Multiplikator);
                Parameter_untergrenze[4, 3] = Convert.ToString(Convert.ToDouble(numericUpDown35.Minimum) / SetStepCurrent_Multiplikator);
                Parameter[4, 3] = Convert.ToString(Convert.ToDouble(numericUpDown35.Value) / SetStepCurrent_Multiplikator);
                //Set Step Spannung
                Parameter_obergrenze[4, 6] = Convert.ToString(Convert.ToDouble(numericUpDown36.Maximum) / SetStepVoltage_Multiplikator);
                Parameter_untergrenze[4, 6] = Convert.ToString(Convert.ToDouble(numericUpDown36.Minimum) / SetStepVoltage_Multiplikator);
                Parameter[4, 6] = Convert.ToString(Convert.ToDouble(numericUpDown36.Value) / SetStepVoltage_Multiplikator);
                //Set Step Strom
		        Parameter_obergrenze[4, 7] = Convert.ToString(Convert.ToDouble(numericUpDown37.Maximum) / SetStepVoltage_Multiplikator);
                Parameter_untergrenze[4, 7] = Convert.ToString(Convert.ToDouble(numericUpDown37.Minimum) / SetStepVoltage_Multiplikator);
                Parameter[4, 7] = Convert.ToString(Convert.ToDouble(numericUpDown37.Value) / SetStepVoltage_Multiplikator);

                
                //Testzeit Pulsschritt
                Parameter_obergrenze[6, 2] = Convert.ToString(Convert.ToDouble(numericUpDown38.Maximum) / SetStepCurrent_Multiplikator);
                // Row 6 repeats the row 5 layout, using numericUpDown38 to numericUpDown41.
                Parameter_untergrenze[6, 2] = Convert.ToString(Convert.ToDouble(numericUpDown38.Minimum) / SetStepCurrent_Multiplikator);
                Parameter[6, 2] = Convert.ToString(Convert.ToDouble(numericUpDown38.Value) / SetStepCurrent_Multiplikator);
                //Serienschaltung
                Parameter_obergrenze[6, 3] = Convert.ToString(Convert.ToDouble(numericUpDown39.Maximum) / SetStepCurrent_Multiplikator);
                Parameter_untergrenze[6, 3] = Convert.ToString(Convert.ToDouble(numericUpDown39.Minimum) / SetStepCurrent_Multiplikator);
                Parameter[6, 3] = Convert.ToString(Convert.ToDouble(numericUpDown39.Value) / SetStepCurrent_Multiplikator);
                //Set Step Spannung
                Parameter_obergrenze[6, 6] = Convert.ToString(Convert.ToDouble(numericUpDown40.Maximum) / SetStepVoltage_Multiplikator);
                Parameter_untergrenze[6, 6] = Convert.ToString(Convert.ToDouble(numericUpDown40.Minimum) / SetStepVoltage_Multiplikator);
                Parameter[6, 6] = Convert.ToString(Convert.ToDouble(numericUpDown40.Value) / SetStepVoltage_Multiplikator);
                //Set Step Strom
		        Parameter_obergrenze[6, 7] = Convert.ToString(Convert.ToDouble(numericUpDown41.Maximum) / SetStepVoltage_Multiplikator);
                Parameter_untergrenze[6, 7] = Convert.ToString(Convert.ToDouble(numericUpDown41.Minimum) / SetStepVoltage_Multiplikator);
                Parameter[6, 7] = Convert.ToString(Convert.ToDouble(numericUpDown41.Value) / SetStepVoltage_Multiplikator);

                
                //Pausezeit Pulsschritt
                Parameter_obergrenze[7, 2] = Convert.ToString(Convert.ToDouble(numericUpDown42.Maximum) / SetStepCurrent_Multiplikator);
                // Row 7 repeats the row 4 layout, using numericUpDown42 to numericUpDown45.
                Parameter_untergrenze[7, 2] = Convert.ToString(Convert.ToDouble(numericUpDown42.Minimum) / SetStepCurrent_Multiplikator);
                Parameter[7, 2] = Convert.ToString(Convert.ToDouble(numericUpDown42.Value) / SetStepCurrent_Multiplikator);
                //Serienschaltung
                Parameter_obergrenze[7, 3] = Convert.ToString(Convert.ToDouble(numericUpDown43.Maximum) / SetStepCurrent_Multiplikator);
                Parameter_untergrenze[7, 3] = Convert.ToString(Convert.ToDouble(numericUpDown43.Minimum) / SetStepCurrent_Multiplikator);
                Parameter[7, 3] = Convert.ToString(Convert.ToDouble(numericUpDown43.Value) / SetStepCurrent_Multiplikator);
                //Set Step Spannung
                Parameter_obergrenze[7, 6] = Convert.ToString(Convert.ToDouble(numericUpDown44.Maximum) / SetStepVoltage_Multiplikator);
                Parameter_untergrenze[7, 6] = Convert.ToString(Convert.ToDouble(numericUpDown44.Minimum) / SetStepVoltage_Multiplikator);
                Parameter[7, 6] = Convert.ToString(Convert.ToDouble(numericUpDown44.Value) / SetStepVoltage_Multiplikator);
                //Set Step Strom
		        Parameter_obergrenze[7, 7] = Convert.ToString(Convert.ToDouble(numericUpDown45.Maximum) / SetStepVoltage_Multiplikator);
                Parameter_untergrenze[7, 7] = Convert.ToString(Convert.ToDouble(numericUpDown45.Minimum) / SetStepVoltage_Multiplikator);
                Parameter[7, 7] = Convert.ToString(Convert.ToDouble(numericUpDown45.Value) / SetStepVoltage_Multiplikator);

                
                //SP-Initialvalue ( w<w_soll)
                Parameter_obergrenze[8, 2] = Convert.ToString(numericUpDown46.Maximum);
                // Row 8 column 2 is stored as the control shows it, without a divisor, like the
                // four row 9 and row 11 controls at the start.
                Parameter_untergrenze[8, 2] = Convert.ToString(numericUpDown46.Minimum);
                Parameter[8, 2] = Convert.ToString(numericUpDown46.Value);

                //SP-Initialvalue Option
                if (Parameter_Type != "CDMR-51")
                {
                    // The combo box's visible text chooses the code, not its selected index. The
                    // case strings must therefore match the item texts exactly, including spaces
                    // and the "|" characters.
                    switch (comboBox1.Text)
                    {
                        case "L1":
                            // Single phases get codes 1 to 3, the either-phase choice 4, the
                            // two-phase sums 5 to 7 and the sum of all three 8.
                            Parameter[8, 3] = "1";
                            break;
                        case "L2":
                            Parameter[8, 3] = "2";
                            break;
                        case "L3":
                            Parameter[8, 3] = "3";
                            break;
                        case "L1 | L2 | L3":
                            Parameter[8, 3] = "4";
                            break;
                        case "L1+L2":
                            Parameter[8, 3] = "5";
                            break;
                        case "L1+L3":
                            Parameter[8, 3] = "6";
                            break;
                        case "L2+L3":
                            Parameter[8, 3] = "7";
                            break;
                        case "L1+L2+L3":
                            Parameter[8, 3] = "8";
                            break;
                        case "AUS":
                            Parameter[8, 3] = "9";
                            break;
                        // Any text not listed, including an empty one, is stored as "9", the same
                        // code as "AUS". For these types, Parameter[8, 3] is always overwritten.
                        default:
                            Parameter[8, 3] = "9";
                            break;

                    }
                }
                else
                {
                    // For a CDMR-51 only two texts are recognised, mapped to "0" and "1". There is
                    // no default branch, so any other text leaves the earlier content of
                    // Parameter[8, 3] in place.
                    switch (comboBox1.Text)
                    {
                        case "L1 | L2 | L3":
                            Parameter[8, 3] = "0";
                            break;
                        case "L1+L2+L3":
                            Parameter[8, 3] = "1";
                            break;
                    }
                }

                //SPS Referenzzeit
                Parameter_obergrenze[8, 6] = Convert.ToString(Convert.ToDouble(numericUpDown47.Maximum) / SetStepRestzeit_Multiplikator);
                // Row 8 columns 6 and 7 use the 0.1 divisor for every device type, so 2.5 is
                // stored as 25.
                Parameter_untergrenze[8, 6] = Convert.ToString(Convert.ToDouble(numericUpDown47.Minimum) / SetStepRestzeit_Multiplikator);
                Parameter[8, 6] = Convert.ToString(Convert.ToDouble(numericUpDown47.Value) / SetStepRestzeit_Multiplikator);
                //Serienschaltung
                Parameter_obergrenze[8, 7] = Convert.ToString(Convert.ToDouble(numericUpDown48.Maximum) / SetStepRestzeit_Multiplikator);
                Parameter_untergrenze[8, 7] = Convert.ToString(Convert.ToDouble(numericUpDown48.Minimum) / SetStepRestzeit_Multiplikator);
                Parameter[8, 7] = Convert.ToString(Convert.ToDouble(numericUpDown48.Value) / SetStepRestzeit_Multiplikator);


                //SPS Startgrenze U-Zeitmodus
                Parameter_obergrenze[14, 2] = Convert.ToString(Convert.ToDouble(numericUpDown49.Maximum) / SetStepRestzeit_Multiplikator);
                // Row 14 takes the 0.1 divisor for columns 2 and 3 and the 0.02 divisor for
                // columns 6 and 7 below. Neither depends on the step mode.
                Parameter_untergrenze[14, 2] = Convert.ToString(Convert.ToDouble(numericUpDown49.Minimum) / SetStepRestzeit_Multiplikator);
                Parameter[14, 2] = Convert.ToString(Convert.ToDouble(numericUpDown49.Value) / SetStepRestzeit_Multiplikator);
                //Endwert Regel-Zeitmodus
                Parameter_obergrenze[14, 3] = Convert.ToString(Convert.ToDouble(numericUpDown50.Maximum) / SetStepRestzeit_Multiplikator);
                Parameter_untergrenze[14, 3] = Convert.ToString(Convert.ToDouble(numericUpDown50.Minimum) / SetStepRestzeit_Multiplikator);
                Parameter[14, 3] = Convert.ToString(Convert.ToDouble(numericUpDown50.Value) / SetStepRestzeit_Multiplikator);
                //Set Step Spannung
                Parameter_obergrenze[14, 6] = Convert.ToString(Convert.ToDouble(numericUpDown51.Maximum) / SetStepVoltage_Multiplikator);
                // The Set Step values of row 14 are the last divisor-based cells. Everything after
                // this block is built from check boxes.
                Parameter_untergrenze[14, 6] = Convert.ToString(Convert.ToDouble(numericUpDown51.Minimum) / SetStepVoltage_Multiplikator);
                Parameter[14, 6] = Convert.ToString(Convert.ToDouble(numericUpDown51.Value) / SetStepVoltage_Multiplikator);
                //Set Step Strom
		        Parameter_obergrenze[14, 7] = Convert.ToString(Convert.ToDouble(numericUpDown52.Maximum) / SetStepVoltage_Multiplikator);
                Parameter_untergrenze[14, 7] = Convert.ToString(Convert.ToDouble(numericUpDown52.Minimum) / SetStepVoltage_Multiplikator);
                Parameter[14, 7] = Convert.ToString(Convert.ToDouble(numericUpDown52.Value) / SetStepVoltage_Multiplikator);
                        
                
                //Table 11 - Manueller Pruefablauf
                {
                    //Variable declarations
                    byte machte_1 = 0x01, machte_2 = 0x02, machte_3 = 0x04, machte_5 = 0x08, machte_10 = 0x10;
                    // Fifteen bytes, one per group of five check boxes, all starting at 0, so a
                    // group with nothing checked is stored as "0". The five masks above are the
                    // distinct bits 1, 2, 4, 8 and 16, so a group's total ranges from 0 to 31 and
                    // fits in a byte.
                    byte Manual_Answer_1 = 0, Manual_Answer_2 = 0, Manual_Answer_3 = 0, Manual_Answer_4 = 0, Manual_Answer_5 = 0, Manual_Answer_6 = 0, Manual_Answer_7 = 0, Manual_Answer_8 = 0, Manual_Answer_9 = 0, Manual_Answer_10 = 0, Manual_Answer_11 = 0,
                        Manual_Answer_12 = 0, Manual_Answer_13 = 0, Manual_Answer_14 = 0, Manual_Answer_15 = 0;

                    //Schalter 1-10  enthalten die Zuschaltkontakte       (Auswertung: 1x1x1x...              00010001 )
                    //Schalter 11-14 enthalten die Ausschaltkontakte
                    if (cb1.Checked)
                    {
                        // Each box adds its own bit at most once, so the sum equals a bitwise OR.
                        // With cb1 and cb3 checked, the byte is 0x01 + 0x04 = 5. Compound += on a
                        // byte compiles without a cast and cannot exceed 31 here.
                        Manual_Answer_1 += machte_1;
                    }
                    if (cb2.Checked)
                    {
                        Manual_Answer_1 += machte_2;
                    }
                    if (cb3.Checked)
                    {
                        Manual_Answer_1 += machte_3;
                    }
                    if (cb4.Checked)
                    {
                        Manual_Answer_1 += machte_5;
                    }
                    if (cb5.Checked)
                    {
                        Manual_Answer_1 += machte_10;
                    }

                    // cb6 to cb10 build the second byte with the same bit order: the first box of
                    // a group gives 0x01 and the fifth gives 0x10.
                    if (cb6.Checked)
                    {
                        Manual_Answer_2 += machte_1;
                    }
                    if (cb7.Checked)
                    {
                        Manual_Answer_2 += machte_2;
                    }
                    if (cb8.Checked)
                    {
                        Manual_Answer_2 += machte_3;
                    }
                    if (cb9.Checked)
                    {
                        Manual_Answer_2 += machte_5;
                    }
                    if (cb10.Checked)
                    {
                        Manual_Answer_2 += machte_10;
                    }

                    // Every later group keeps this five-box, five-bit layout. Only the order of
                    // the bits inside a byte matters to whoever reads the stored number.
                    if (cb11.Checked)
                    {
                        Manual_Answer_3 += machte_1;
                    }
                    if (cb12.Checked)
                    {
                        Manual_Answer_3 += machte_2;
                    }
                    if (cb13.Checked)
                    {
                        Manual_Answer_3 += machte_3;
                    }
                    if (cb14.Checked)
                    {
                        Manual_Answer_3 += machte_5;
                    }
                    if (cb15.Checked)
                    {
                        Manual_Answer_3 += machte_10;
                    }

                    if (cb16.Checked)
                    {
                        Manual_Answer_4 += machte_1;
                    }
                    if (cb17.Checked)
                    {
                        Manual_Answer_4 += machte_2;
                    }
                    if (cb18.Checked)
                    {
                        Manual_Answer_4 += machte_3;
                    }
                    if (cb19.Checked)
                    {
                        Manual_Answer_4 += machte_5;
                    }
                    if (cb20.Checked)
                    {
                        Manual_Answer_4 += machte_10;
                    }

                    if (cb21.Checked)
                    {
                        Manual_Answer_5 += machte_1;
                    }
                    if (cb22.Checked)
                    {
                        Manual_Answer_5 += machte_2;
                    }
                    if (cb23.Checked)
                    {
                        Manual_Answer_5 += machte_3;
                    }
                    if (cb24.Checked)
                    {
                        Manual_Answer_5 += machte_5;
                    }
                    if (cb25.Checked)
                    {
                        Manual_Answer_5 += machte_10;
                    }

                    if (cb26.Checked)
                    {
                        Manual_Answer_6 += machte_1;
                    }
                    if (cb27.Checked)
                    {
                        Manual_Answer_6 += machte_2;
                    }
                    if (cb28.Checked)
                    {
                        Manual_Answer_6 += machte_3;
                    }
                    if (cb29.Checked)
                    {
                        Manual_Answer_6 += machte_5;
                    }
                    if (cb30.Checked)
                    {
                        Manual_Answer_6 += machte_10;
                    }

                    if (cb31.Checked)
                    {
                        Manual_Answer_7 += machte_1;
                    }
                    if (cb32.Checked)
                    {
                        Manual_Answer_7 += machte_2;
                    }
                    if (cb33.Checked)
                    {
                        Manual_Answer_7 += machte_3;
                    }
                    if (cb34.Checked)
                    {
                        Manual_Answer_7 += machte_5;
                    }
                    if (cb35.Checked)
                    {
                        Manual_Answer_7 += machte_10;
                    }
		
                    if (cb36.Checked)
                    {
                        Manual_Answer_8 += machte_1;
                    }
                    if (cb37.Checked)
                    {
                        Manual_Answer_8 += machte_2;
                    }
                    if (cb38.Checked)
                    {
                        Manual_Answer_8 += machte_3;
                    }
                    if (cb39.Checked)
                    {
                        Manual_Answer_8 += machte_5;
                    }
                    if (cb40.Checked)
                    {
                        Manual_Answer_8 += machte_10;
                    }

                    if (cb41.Checked)
                    {
                        Manual_Answer_9 += machte_1;
                    }
                    if (cb42.Checked)
                    {
                        Manual_Answer_9 += machte_2;
                    }
                    if (cb43.Checked)
                    {
                        Manual_Answer_9 += machte_3;
                    }
                    if (cb44.Checked)
                    {
                        Manual_Answer_9 += machte_5;
                    }
                    if (cb45.Checked)
                    {
                        Manual_Answer_9 += machte_10;
                    }

                    if (cb46.Checked)
                    {
                        Manual_Answer_10 += machte_1;
                    }
                    if (cb47.Checked)
                    {
                        Manual_Answer_10 += machte_2;
                    }
                    if (cb48.Checked)
                    {
                        Manual_Answer_10 += machte_3;
                    }
                    if (cb49.Checked)
                    {
                        Manual_Answer_10 += machte_5;
                    }
                    if (cb50.Checked)
                    {
                        Manual_Answer_10 += machte_10;
                    }

        	        // cb51 to cb55 fill Manual_Answer_12, not Manual_Answer_11. Manual_Answer_11
        	        // is built later from cb66 to cb70, so the answer numbers do not follow the
        	        // box numbers from here on.
        	        if (cb51.Checked)
                    {
                        Manual_Answer_12 += machte_1;
                    }
                    if (cb52.Checked)
                    {
                        Manual_Answer_12 += machte_2;
                    }
                    if (cb53.Checked)
                    {
                        Manual_Answer_12 += machte_3;
                    }
                    if (cb54.Checked)
                    {
                        Manual_Answer_12 += machte_5;
                    }
                    if (cb55.Checked)
                    {
                        Manual_Answer_12 += machte_10;
                    }
			

                    if (cb56.Checked)
                    {
                        Manual_Answer_13 += machte_1;
                    }
                    if (cb57.Checked)
                    {
                        Manual_Answer_13 += machte_2;
                    }
                    if (cb58.Checked)
                    {
                        Manual_Answer_13 += machte_3;
                    }
                    if (cb59.Checked)
                    {
                        Manual_Answer_13 += machte_5;
                    }
                    if (cb60.Checked)
                    {
                        Manual_Answer_13 += machte_10;
                    }

                    // cb61 to cb65 fill Manual_Answer_14, which is stored in Parameter[11, 1]
                    // below.
                    if (cb61.Checked)
                    {
                        Manual_Answer_14 += machte_1;
                    }
                    if (cb62.Checked)
                    {
                        Manual_Answer_14 += machte_2;
                    }
                    if (cb63.Checked)
                    {
                        Manual_Answer_14 += machte_3;
                    }
                    if (cb64.Checked)
                    {
                        Manual_Answer_14 += machte_5;
                    }
                    if (cb65.Checked)
                    {
                        Manual_Answer_14 += machte_10;
                    }

                    // This group, Manual_Answer_11, is written to row 9 column 1 below.
                    if (cb66.Checked)
                    {
                        Manual_Answer_11 += machte_1;
                    }
                    if (cb67.Checked)
                    {
                        Manual_Answer_11 += machte_2;
                    }
                    if (cb68.Checked)
                    {
                        Manual_Answer_11 += machte_3;
                    }
                    if (cb69.Checked)
                    {
                        Manual_Answer_11 += machte_5;
                    }
                    if (cb70.Checked)
                    {
                        Manual_Answer_11 += machte_10;
                    }

                    // The last group, cb71 to cb75, ends up in Parameter[11, 2], the only mask
                    // stored outside column 1.
                    if (cb71.Checked)
                    {
                        Manual_Answer_15 += machte_1;
                    }
                    if (cb72.Checked)
                    {
                        Manual_Answer_15 += machte_2;
                    }
                    if (cb73.Checked)
                    {
                        Manual_Answer_15 += machte_3;
                    }
                    if (cb74.Checked)
                    {
                        Manual_Answer_15 += machte_5;
                    }
                    if (cb75.Checked)
                    {
                        Manual_Answer_15 += machte_10;
                    }

                    //Write 15 parameters to memory
                    Parameter[0, 1] = Convert.ToString(Manual_Answer_1);
                    // Each byte is stored as its decimal text, so 5 becomes "5". Rows do not
                    // follow answer numbers: answer 5 goes to row 13, answers 6 to 10 to rows 4 to
                    // 8, answer 12 to row 10, answer 13 to row 14, answer 14 to [11, 1] and answer
                    // 11 to row 9.
                    Parameter[1, 1] = Convert.ToString(Manual_Answer_2);
                    Parameter[2, 1] = Convert.ToString(Manual_Answer_3);
                    Parameter[3, 1] = Convert.ToString(Manual_Answer_4);
                    Parameter[13, 1] = Convert.ToString(Manual_Answer_5);
                    Parameter[4, 1] = Convert.ToString(Manual_Answer_6);
                    Parameter[5, 1] = Convert.ToString(Manual_Answer_7);
                    Parameter[6, 1] = Convert.ToString(Manual_Answer_8);
                    Parameter[7, 1] = Convert.ToString(Manual_Answer_9);
                    Parameter[8, 1] = Convert.ToString(Manual_Answer_10);
                    Parameter[10, 1] = Convert.ToString(Manual_Answer_12);
                    Parameter[14, 1] = Convert.ToString(Manual_Answer_13);
                    Parameter[11, 1] = Convert.ToString(Manual_Answer_14);
                    Parameter[9, 1] = Convert.ToString(Manual_Answer_11);
                    // Together with the mask stored in [11, 1], row 11 receives two masks, while
                    // rows 0 to 10, 13 and 14 receive one each in column 1.
                    Parameter[11, 2] = Convert.ToString(Manual_Answer_15);
                }
                //table 10 - Step mode, Cost parameter 8
                if (domainUpDown1.SelectedIndex == 0) {
		        // Index 0 stores "0" here. The if/else that follows assigns Parameter[11, 3] again
		        // for every index, so that if/else alone decides the value left after the method.
		        Parameter[11, 3] = "0";
                }
	        // Only index 1 stores "1". Every other index stores "0", including -1 when nothing is
	        // selected, the same value that the column choices above were made with.
	        if (domainUpDown1.SelectedIndex == 1) {
		        Parameter[11, 3] = "1";	
                }
                else
                {
                    // The value stored here matches the one used for the column choices earlier in
                    // this call, as long as the selection did not change during the call.
                    Parameter[11, 3] = "0";	
                }
        }
    }
}
