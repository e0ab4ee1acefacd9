/*
 * Resets a form's parameter inputs to an empty state. Each numeric spinner touched here gets a
 * zero range, a zero step and a zero value, the two selection lists are emptied and show "-", and
 * four check boxes are cleared. The single method works only on controls of the partial Form1
 * class, so it has to run on the UI thread that owns them. After the call each spinner's range is
 * [0,0], so code that later loads real limits must set Maximum and Minimum before it assigns a
 * Value.
 */
using System.Windows.Forms;
using System.IO.Ports;
using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Pdf.Annotations;
using PdfSharp.Pdf.Advanced;

namespace CDMR_Kommunikation_V2._0
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Takes no input, reads no state and returns nothing. Every assignment is a constant, so a
        /// second call leaves the same result. Each spinner goes through the same four steps in the
        /// same order.
        /// </summary>
        public void cleanParameter()
        {
        	// Maximum is lowered first. NumericUpDown then pulls Minimum down if it was larger and
        	// clamps Value into range. For example, a spinner at 5 within 1..10 ends up with
        	// Minimum 0 and Value 0 after this line alone. A range of -10..-1 is lifted by the
        	// Minimum line that follows instead.
        	numericUpDown1.Maximum = 0;
			numericUpDown1.Minimum = 0;
			// An Increment of 0 is accepted, since only negative values throw, and clicking the
			// arrows then leaves the value unchanged.
			numericUpDown1.Increment = 0;
			// Value is assigned last, when the range is already [0,0]. A Value outside
			// Minimum..Maximum throws ArgumentOutOfRangeException, so moving this above the range
			// lines could fail. A change made here, or by the clamping above, can raise
			// ValueChanged, which means handlers on these spinners run during the reset.
			numericUpDown1.Value = 0;
			// The list control first shows "-" as a placeholder and then loses all its entries, so
			// no earlier choice can be stepped to until items are added again.
			domainUpDown1.Text = "-";
			domainUpDown1.Items.Clear();
			numericUpDown2.Maximum = 0;
			numericUpDown2.Minimum = 0;
			numericUpDown2.Increment = 0;
			numericUpDown2.Value = 0;
			numericUpDown4.Maximum = 0;
			numericUpDown4.Minimum = 0;
			numericUpDown4.Increment = 0;
			numericUpDown4.Value = 0;
			numericUpDown5.Maximum = 0;
			numericUpDown5.Minimum = 0;
			numericUpDown5.Increment = 0;
			numericUpDown5.Value = 0;
			// Unchecking raises CheckedChanged for each box that was checked, while boxes that
			// were already unchecked raise nothing.
			checkBox1.Checked = false;
			checkBox2.Checked = false;
			checkBox3.Checked = false;
			checkBox4.Checked = false;
			// The remaining spinners repeat the Maximum, Minimum, Increment, Value sequence, so
			// the clamping and exception rules above apply to each of them.
			numericUpDown6.Maximum = 0;
			numericUpDown6.Minimum = 0;
			numericUpDown6.Increment = 0;
			numericUpDown6.Value = 0;
			numericUpDown7.Maximum = 0;
			numericUpDown7.Minimum = 0;
			numericUpDown7.Increment = 0;
			numericUpDown7.Value = 0;
			numericUpDown8.Maximum = 0;
			numericUpDown8.Minimum = 0;
			numericUpDown8.Increment = 0;
			numericUpDown8.Value = 0;
			numericUpDown9.Maximum = 0;
			numericUpDown9.Minimum = 0;
			numericUpDown9.Increment = 0;
			numericUpDown9.Value = 0;
			numericUpDown10.Maximum = 0;
			numericUpDown10.Minimum = 0;
			numericUpDown10.Increment = 0;
			numericUpDown10.Value = 0;
			numericUpDown11.Maximum = 0;
			numericUpDown11.Minimum = 0;
			numericUpDown11.Increment = 0;
			numericUpDown11.Value = 0;
			numericUpDown12.Maximum = 0;
			numericUpDown12.Minimum = 0;
			numericUpDown12.Increment = 0;
			numericUpDown12.Value = 0;
			numericUpDown13.Maximum = 0;
			numericUpDown13.Minimum = 0;
			numericUpDown13.Increment = 0;
			numericUpDown13.Value = 0;
			numericUpDown14.Maximum = 0;
			numericUpDown14.Minimum = 0;
			numericUpDown14.Increment = 0;
			numericUpDown14.Value = 0;
			numericUpDown15.Maximum = 0;
			numericUpDown15.Minimum = 0;
			numericUpDown15.Increment = 0;
			numericUpDown15.Value = 0;
			numericUpDown16.Maximum = 0;
			numericUpDown16.Minimum = 0;
			numericUpDown16.Increment = 0;
			numericUpDown16.Value = 0;
			numericUpDown17.Maximum = 0;
			numericUpDown17.Minimum = 0;
			numericUpDown17.Increment = 0;
			numericUpDown17.Value = 0;
			numericUpDown18.Maximum = 0;
			numericUpDown18.Minimum = 0;
			numericUpDown18.Increment = 0;
			numericUpDown18.Value = 0;
			numericUpDown19.Maximum = 0;
			numericUpDown19.Minimum = 0;
			numericUpDown19.Increment = 0;
			numericUpDown19.Value = 0;
			numericUpDown20.Maximum = 0;
			numericUpDown20.Minimum = 0;
			numericUpDown20.Increment = 0;
			numericUpDown20.Value = 0;
			numericUpDown21.Maximum = 0;
			numericUpDown21.Minimum = 0;
			numericUpDown21.Increment = 0;
			numericUpDown21.Value = 0;
			numericUpDown22.Maximum = 0;
			numericUpDown22.Minimum = 0;
			numericUpDown22.Increment = 0;
			numericUpDown22.Value = 0;
			numericUpDown23.Maximum = 0;
			numericUpDown23.Minimum = 0;
			numericUpDown23.Increment = 0;
			numericUpDown23.Value = 0;
			numericUpDown24.Maximum = 0;
			numericUpDown24.Minimum = 0;
			numericUpDown24.Increment = 0;
			numericUpDown24.Value = 0;
			numericUpDown25.Maximum = 0;
			numericUpDown25.Minimum = 0;
			numericUpDown25.Increment = 0;
			numericUpDown25.Value = 0;
			numericUpDown26.Maximum = 0;
			numericUpDown26.Minimum = 0;
			numericUpDown26.Increment = 0;
			numericUpDown26.Value = 0;
			numericUpDown27.Maximum = 0;
			numericUpDown27.Minimum = 0;
			numericUpDown27.Increment = 0;
			numericUpDown27.Value = 0;
			numericUpDown28.Maximum = 0;
			numericUpDown28.Minimum = 0;
			numericUpDown28.Increment = 0;
			numericUpDown28.Value = 0;
			numericUpDown29.Maximum = 0;
			numericUpDown29.Minimum = 0;
			numericUpDown29.Increment = 0;
			numericUpDown29.Value = 0;
			numericUpDown30.Maximum = 0;
			numericUpDown30.Minimum = 0;
			numericUpDown30.Increment = 0;
			numericUpDown30.Value = 0;
			numericUpDown31.Maximum = 0;
			numericUpDown31.Minimum = 0;
			numericUpDown31.Increment = 0;
			numericUpDown31.Value = 0;
			numericUpDown32.Maximum = 0;
			numericUpDown32.Minimum = 0;
			numericUpDown32.Increment = 0;
			numericUpDown32.Value = 0;
			numericUpDown33.Maximum = 0;
			numericUpDown33.Minimum = 0;
			numericUpDown33.Increment = 0;
			numericUpDown33.Value = 0;
			numericUpDown34.Maximum = 0;
			numericUpDown34.Minimum = 0;
			numericUpDown34.Increment = 0;
			numericUpDown34.Value = 0;
			numericUpDown35.Maximum = 0;
			numericUpDown35.Minimum = 0;
			numericUpDown35.Increment = 0;
			numericUpDown35.Value = 0;
			numericUpDown36.Maximum = 0;
			numericUpDown36.Minimum = 0;
			numericUpDown36.Increment = 0;
			numericUpDown36.Value = 0;
			numericUpDown37.Maximum = 0;
			numericUpDown37.Minimum = 0;
			numericUpDown37.Increment = 0;
			numericUpDown37.Value = 0;
			numericUpDown38.Maximum = 0;
			numericUpDown38.Minimum = 0;
			numericUpDown38.Increment = 0;
			numericUpDown38.Value = 0;
			numericUpDown39.Maximum = 0;
			numericUpDown39.Minimum = 0;
			numericUpDown39.Increment = 0;
			numericUpDown39.Value = 0;
			numericUpDown40.Maximum = 0;
			numericUpDown40.Minimum = 0;
			numericUpDown40.Increment = 0;
			numericUpDown40.Value = 0;
			numericUpDown41.Maximum = 0;
			numericUpDown41.Minimum = 0;
			numericUpDown41.Increment = 0;
			numericUpDown41.Value = 0;
			numericUpDown42.Maximum = 0;
			numericUpDown42.Minimum = 0;
			numericUpDown42.Increment = 0;
			numericUpDown42.Value = 0;
			numericUpDown43.Maximum = 0;
			numericUpDown43.Minimum = 0;
			numericUpDown43.Increment = 0;
			numericUpDown43.Value = 0;
			numericUpDown44.Maximum = 0;
			numericUpDown44.Minimum = 0;
			numericUpDown44.Increment = 0;
			numericUpDown44.Value = 0;
			numericUpDown45.Maximum = 0;
			numericUpDown45.Minimum = 0;
			numericUpDown45.Increment = 0;
			numericUpDown45.Value = 0;
			numericUpDown46.Maximum = 0;
			numericUpDown46.Minimum = 0;
			numericUpDown46.Increment = 0;
			numericUpDown46.Value = 0;
			// The combo box follows the same pattern as the domain list: the text is set to "-"
			// before the list is emptied.
			comboBox1.Text = "-";
			comboBox1.Items.Clear();
			numericUpDown47.Maximum = 0;
			numericUpDown47.Minimum = 0;
			numericUpDown47.Increment = 0;
			numericUpDown47.Value = 0;
			numericUpDown48.Maximum = 0;
			numericUpDown48.Minimum = 0;
			numericUpDown48.Increment = 0;
			numericUpDown48.Value = 0;
			numericUpDown49.Maximum = 0;
			numericUpDown49.Minimum = 0;
			numericUpDown49.Increment = 0;
			numericUpDown49.Value = 0;
			numericUpDown50.Maximum = 0;
			numericUpDown50.Minimum = 0;
			numericUpDown50.Increment = 0;
			numericUpDown50.Value = 0;
			numericUpDown51.Maximum = 0;
			numericUpDown51.Minimum = 0;
			numericUpDown51.Increment = 0;
			numericUpDown51.Value = 0;
			// This is the last control reset. After this line every control handled by the method
			// holds 0, "-" or false.
			numericUpDown52.Maximum = 0;
			numericUpDown52.Minimum = 0;
			numericUpDown52.Increment = 0;
			numericUpDown52.Value = 0;
        }
    }
}
