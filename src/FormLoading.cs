using System.Drawing;
using System.Windows.Forms;

namespace CDMR_Kommunikation_V2._0
{
    /// <summary>
    /// Small 444 x 172 message window at location. Mode 2 shows the text with an OK button, any
    /// other mode only the text, as a waiting notice without a button.
    /// </summary>
    public class FormLoading : Form
    {
        public FormLoading(Point location, int modus, string text)
        {
            Name = "FormLoading";
            Text = "CDMR Kommunikation";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            Size = new Size(444, 172);
            Location = location;
            Controls.Add(new Label { Name = "label_Text", Text = text, Location = new Point(20, 20), Size = new Size(395, 60), TextAlign = ContentAlignment.MiddleCenter });
            if (modus == 2)
            {
                Button ok = new Button { Name = "button_OK", Text = "OK", Location = new Point(177, 90), Size = new Size(75, 23), DialogResult = DialogResult.OK };
                Controls.Add(ok);
                AcceptButton = ok;
            }
        }
    }
}
