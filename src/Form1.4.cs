/*
 * Code behind part of the main window that talks to a CDMR device over a serial line through the
 * cdmr object: it keeps the group box layout, polls the connection, reads and saves the event log,
 * reads and sends parameters, sets the clock and reads the password, and turns the device's raw
 * replies into display text. timer1 starts bgw_checkConnection, whose DoWork holds
 * _go_sendenempfangen reset while it uses the line. Button handlers stop timer1, wait on that
 * handle, do their job on the UI thread, then restart timer1, so a check and a job never use the
 * line together. Speicherpfad, the last save folder, goes to config.txt under AppData on closing
 * and is read back on load. The event-log read shares the field fl with a second worker that shows
 * a waiting notice on its own thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp;


namespace CDMR_Kommunikation_V2._0
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Moves groupBox3 to groupBox14 9 pixels left when the form reaches MaximumSize, and back
        /// 9 pixels right once its height drops below the maximum. The shifted flag keeps each move
        /// to once per state, so repeated Resize events do not move the boxes further.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
            if (this.MaximumSize == this.Size && !shifted) //Max Größe
            {
                // Location returns a copy of a Point struct, so the copy goes through the scratch
                // field allgroupboxes_shift, has its X changed, and is assigned back; changing
                // Location.X directly would not compile.
                allgroupboxes_shift = groupBox3.Location;
                allgroupboxes_shift.X = allgroupboxes_shift.X - 9;
                groupBox3.Location = allgroupboxes_shift;
                allgroupboxes_shift = groupBox4.Location;
                allgroupboxes_shift.X = allgroupboxes_shift.X - 9;
                groupBox4.Location = allgroupboxes_shift;
                allgroupboxes_shift = groupBox5.Location;
                allgroupboxes_shift.X = allgroupboxes_shift.X - 9;
                groupBox5.Location = allgroupboxes_shift;
                allgroupboxes_shift = groupBox6.Location;
                allgroupboxes_shift.X = allgroupboxes_shift.X - 9;
                groupBox6.Location = allgroupboxes_shift;
                allgroupboxes_shift = groupBox7.Location;
                allgroupboxes_shift.X = allgroupboxes_shift.X - 9;
                groupBox7.Location = allgroupboxes_shift;
                allgroupboxes_shift = groupBox8.Location;
                allgroupboxes_shift.X = allgroupboxes_shift.X - 9;
                groupBox8.Location = allgroupboxes_shift;
                allgroupboxes_shift = groupBox9.Location;
                allgroupboxes_shift.X = allgroupboxes_shift.X - 9;
                groupBox9.Location = allgroupboxes_shift;
                allgroupboxes_shift = groupBox10.Location;
                allgroupboxes_shift.X = allgroupboxes_shift.X - 9;
                groupBox10.Location = allgroupboxes_shift;
                allgroupboxes_shift = groupBox11.Location;
                allgroupboxes_shift.X = allgroupboxes_shift.X - 9;
                groupBox11.Location = allgroupboxes_shift;
                allgroupboxes_shift = groupBox12.Location;
                allgroupboxes_shift.X = allgroupboxes_shift.X - 9;
                groupBox12.Location = allgroupboxes_shift;
                allgroupboxes_shift = groupBox13.Location;
                allgroupboxes_shift.X = allgroupboxes_shift.X - 9;
                groupBox13.Location = allgroupboxes_shift;
                allgroupboxes_shift = groupBox14.Location;
                allgroupboxes_shift.X = allgroupboxes_shift.X - 9;
                groupBox14.Location = allgroupboxes_shift;

                // Set after all twelve moves so the next Resize at full size does not shift again.
                shifted = true;
            }

            else if (this.Size.Height < this.MaximumSize.Height && shifted)
            {
                // The way back depends only on height: a form that is narrower but still at full
                // height stays shifted.
                allgroupboxes_shift = groupBox3.Location;
                allgroupboxes_shift.X = allgroupboxes_shift.X + 9;
                groupBox3.Location = allgroupboxes_shift;
                allgroupboxes_shift = groupBox4.Location;
                allgroupboxes_shift.X = allgroupboxes_shift.X + 9;
                groupBox4.Location = allgroupboxes_shift;
                allgroupboxes_shift = groupBox5.Location;
                allgroupboxes_shift.X = allgroupboxes_shift.X + 9;
                groupBox5.Location = allgroupboxes_shift;
                allgroupboxes_shift = groupBox6.Location;
                allgroupboxes_shift.X = allgroupboxes_shift.X + 9;
                groupBox6.Location = allgroupboxes_shift;
                allgroupboxes_shift = groupBox7.Location;
                allgroupboxes_shift.X = allgroupboxes_shift.X + 9;
                groupBox7.Location = allgroupboxes_shift;
                allgroupboxes_shift = groupBox8.Location;
                allgroupboxes_shift.X = allgroupboxes_shift.X + 9;
                groupBox8.Location = allgroupboxes_shift;
                allgroupboxes_shift = groupBox9.Location;
                allgroupboxes_shift.X = allgroupboxes_shift.X + 9;
                groupBox9.Location = allgroupboxes_shift;
                allgroupboxes_shift = groupBox10.Location;
                allgroupboxes_shift.X = allgroupboxes_shift.X + 9;
                groupBox10.Location = allgroupboxes_shift;
                allgroupboxes_shift = groupBox11.Location;
                allgroupboxes_shift.X = allgroupboxes_shift.X + 9;
                groupBox11.Location = allgroupboxes_shift;
                allgroupboxes_shift = groupBox12.Location;
                allgroupboxes_shift.X = allgroupboxes_shift.X + 9;
                groupBox12.Location = allgroupboxes_shift;
                allgroupboxes_shift = groupBox13.Location;
                allgroupboxes_shift.X = allgroupboxes_shift.X + 9;
                groupBox13.Location = allgroupboxes_shift;
                allgroupboxes_shift = groupBox14.Location;
                allgroupboxes_shift.X = allgroupboxes_shift.X + 9;
                groupBox14.Location = allgroupboxes_shift;

                // Cleared so that reaching MaximumSize again shifts the boxes left once more.
                shifted = false;
            }
        }
        /// <summary>
        /// Re-evaluates all five checkboxes on every call, so one handler can serve any of cb71 to
        /// cb75; each Kn_inv_label is visible exactly while its checkbox is checked.
        /// </summary>
        private void Invert_CheckedChanged(object sender, EventArgs e)
        {
            if (cb71.Checked) // Checkbox K1
                this.K1_inv_label.Visible = true;
            else
                this.K1_inv_label.Visible = false;

            if (cb72.Checked) // Checkbox K2
                this.K2_inv_label.Visible = true;
            else
                this.K2_inv_label.Visible = false;

            if (cb73.Checked) // Checkbox K3
                this.K3_inv_label.Visible = true;
            else
                this.K3_inv_label.Visible = false;

            if (cb74.Checked) // Checkbox K4
                this.K4_inv_label.Visible = true;
            else
                this.K4_inv_label.Visible = false;

            if (cb75.Checked) // Checkbox K5
                this.K5_inv_label.Visible = true;
            else
                this.K5_inv_label.Visible = false;
        }
        /// <summary>
        /// Gives panel1 the keyboard focus when the mouse moves over it, except when panel1 already
        /// has it or one of the listed numericUpDown controls or comboBox1 holds it, so a value
        /// being typed keeps its focus.
        /// </summary>
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (    !panel1.Focused &&
                    !numericUpDown6.Focused &&
                    !numericUpDown7.Focused &&
                    !numericUpDown8.Focused &&
                    !numericUpDown9.Focused &&
                    !numericUpDown10.Focused &&
                    !numericUpDown11.Focused &&
                    !numericUpDown12.Focused &&
                    !numericUpDown13.Focused &&
                    !numericUpDown14.Focused &&
                    !numericUpDown15.Focused &&
                    !numericUpDown16.Focused &&
                    !numericUpDown17.Focused &&
                    !numericUpDown18.Focused &&
                    !numericUpDown19.Focused &&
                    !numericUpDown20.Focused &&
                    !numericUpDown21.Focused &&
                    !numericUpDown22.Focused &&
                    !numericUpDown23.Focused &&
                    !numericUpDown24.Focused &&
                    !numericUpDown25.Focused &&
                    !numericUpDown26.Focused &&
                    !numericUpDown27.Focused &&
                    !numericUpDown28.Focused &&
                    !numericUpDown29.Focused &&
                    !numericUpDown30.Focused &&
                    !numericUpDown31.Focused &&
                    !numericUpDown32.Focused &&
                    !numericUpDown33.Focused &&
                    !numericUpDown34.Focused &&
                    !numericUpDown35.Focused &&
                    !numericUpDown36.Focused &&
                    !numericUpDown37.Focused &&
                    !numericUpDown38.Focused &&
                    !numericUpDown39.Focused &&
                    !numericUpDown40.Focused &&
                    !numericUpDown41.Focused &&
                    !numericUpDown42.Focused &&
                    !numericUpDown43.Focused &&
                    !numericUpDown44.Focused &&
                    !numericUpDown45.Focused &&
                    !numericUpDown46.Focused &&
                    !comboBox1.Focused &&
                    !numericUpDown47.Focused &&
                    !numericUpDown48.Focused &&
                    !numericUpDown49.Focused &&
                    !numericUpDown50.Focused &&
                    !numericUpDown51.Focused &&
                    !numericUpDown52.Focused
                    )
                panel1.Focus();
        }

        /// <summary>
        /// A click always takes focus to panel1, whichever input had it.
        /// </summary>
        private void panel1_MouseClick(object sender, MouseEventArgs e)
        {
            panel1.Focus();
        }

        /// <summary>
        /// Paints a horizontal separator at y = 330 across the whole width of the form, not of the
        /// sender.
        /// </summary>
        private void LineSeparator_Paint(object sender, PaintEventArgs e)  // linien malen
        {
            Graphics g = e.Graphics;
            // The pen starts with a black brush that is replaced by DarkGray at once, so the line
            // is dark gray and 4 pixels thick; the pen is disposed once drawn because it holds a
            // GDI resource.
            Pen black = new Pen(Brushes.Black);
            black.Brush = Brushes.DarkGray;
            black.Width = 4;
            g.DrawLine(black, new Point(0, 330), new Point(this.Width, 330));
            black.Dispose();
        }

        /// <summary>
        /// Lays the group boxes out in two columns with the same 95 pixel step between rows.
        /// </summary>
        private void groupboxes_standardposition()   // gruppen immer an richtige Position stellen
        {
            Point point = new Point();

            // Left column at X = 35: groupBox4, 3, 5, 6, 7 and 9 at Y = 10, 105, 200, 295, 390 and
            // 485.
            point.X = 35; point.Y = 10;
            groupBox4.Location = point;
            point.Y += 95;
            groupBox3.Location = point;
            point.Y += 95;
            groupBox5.Location = point;
            point.Y += 95;
            groupBox6.Location = point;
            point.Y += 95;
            groupBox7.Location = point;
            point.Y += 95;
            groupBox9.Location = point;
            point.Y += 95;
            // Right column at X = 373 with the same Y values: groupBox10, 8, 11, 12, 13 and 14.
            point.X = 373; point.Y = 10;    // end vor Eingabeparam
            groupBox10.Location = point;
            point.Y += 95;
            groupBox8.Location = point;
            point.Y += 95;
            groupBox11.Location = point;
            point.Y += 95;
            groupBox12.Location = point;
            point.Y += 95;
            groupBox13.Location = point;
            point.Y += 95;
            groupBox14.Location = point;
            point.Y += 95;
        }
        /// <summary>
        /// Reads the event log for every device type except CDMR-51 and the no-connection text; for
        /// those two it only shows a message.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (cdmr.Type != "Kein CDMR verbunden" && cdmr.Type != "CDMR-51") //alle CDMRs außer CDMR-51 und unser gefälschter CDMR 
            {
                // button1 stays hidden until bgw_LoadingForm_RunWorkerCompleted, which runs when
                // the waiting notice has closed, so a second read cannot start during this one.
                button1.Visible = false;
                button1.Enabled = false;
                bgw_LoadingForm.RunWorkerAsync();

                // The requested number of events, passed to getHistory; it is then overwritten
                // with the number of events actually found.
                int hist_count = Convert.ToInt32(numericUpDown53.Value);
                string[] history;
                int tmp;

                // Stopping timer1 first means no new connection check starts; waiting on
                // _go_sendenempfangen then lets a check that is already running finish using the
                // line.
                timer1.Stop();
                _go_sendenempfangen.WaitOne();
                timer1.Enabled = false;
                // This read runs on the UI thread and blocks it; the waiting notice stays
                // responsive because ShowDialog gives it its own message loop on the worker's
                // thread.
                history = cdmr.getHistory(hist_count);
                // history must hold a null after its last entry, because counting stops there.
                // Three entries count as one event, rounded down, so 7 filled entries give
                // hist_count 2. If the first entry is null, the loop never runs and hist_count
                // stays 0.
                for (tmp = 0, hist_count = 0; history[tmp] != null; tmp++) 
                    hist_count = (tmp + 1) / 3;

                // format_history groups the entries in threes, so line i comes from entries 3i,
                // 3i+1 and 3i+2.
                string[] history_formated = format_history(history, hist_count);
                
                // The list holds only the latest read.
                listBox1.Items.Clear();
                for (int i = 0; i < hist_count; i++)
                   listBox1.Items.Add(history_formated[i]);
                // Close is posted through fl's BeginInvoke so it runs on the thread that owns fl,
                // without waiting for it here; only fl's window is waited for, which
                // bgw_LoadingForm may not have made yet.
                while (fl == null || !fl.IsHandleCreated)
                    System.Threading.Thread.Sleep(10);
                // Once this returns the notice closes on its own thread, and
                // bgw_LoadingForm_DoWork disposes it there.
                fl.BeginInvoke(new MethodInvoker(fl.Close));

                // Polling resumes only after the line is free again.
                timer1.Enabled = true;
                timer1.Start();
            }
            else
            {
                // Places the message so that a 444 by 172 area is centred on the form; a form 1000
                // wide at X = 100 gives X = 100 + 278 = 378.
                Point location = new Point();
                location.X = this.Location.X + (this.Width - 444) / 2;
                location.Y = this.Location.Y + (this.Height - 172) / 2;

                // In this branch the type is one of the two checked texts, so exactly one of the
                // two messages is shown.
                if (cdmr.Type == "CDMR-51") // CDMR-51 hat logischerweise keinen Ereignisspeicher
                {
                    FormLoading no_hist = new FormLoading(location, 2, "CDMR-51 besitzt keinen Ereignisspeicher!");
                    no_hist.StartPosition = FormStartPosition.Manual;
                    no_hist.ShowDialog();
                }
                if (cdmr.Type == "Kein CDMR verbunden")
                {
                    FormLoading no_conn = new FormLoading(location, 2, "Keine Verbindung zu einem CDMR, bitte überprüfen Sie die serielle Verbindung!");
                    no_conn.StartPosition = FormStartPosition.Manual;
                    no_conn.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Saves the listed event lines as text, each followed by CRLF; an empty list gives an
        /// empty file.
        /// </summary>
        private void savehistory_button_Click(object sender, EventArgs e)
        {
            string history_plain = "";
            foreach (object ereignis in listBox1.Items)
                history_plain += ereignis.ToString() + "\r\n";

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Textdatei|*.txt";
            dialog.Title = "Speichere Ereignisspeicher";
            // Suggested name from type and serial number, e.g. type CDMR-62 and Sn 1234 give
            // CDMR-62_SN1234_Ereignisspeicher.txt.
            dialog.FileName = cdmr.Type + "_SN" + cdmr.Sn + "_Ereignisspeicher" + ".txt";
            dialog.InitialDirectory = Speicherpfad;
            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK && dialog.FileName != "")                            // Speichern, falls gültiger Pfad
            {
                // The chosen folder becomes the start folder of the next dialog and is written to
                // config.txt when the form closes.
                Speicherpfad = Path.GetDirectoryName(dialog.FileName);
                // StreamWriter over the dialog's stream writes UTF-8 by default; Close also closes
                // the stream.
                System.IO.StreamWriter file = new System.IO.StreamWriter(dialog.OpenFile());
                file.Write(history_plain);
                file.Close();
            }
        }
        /// <summary>
        /// Order matters: timer1 stops first so no further check is started while the connection is
        /// being closed.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Stop();

            //ins AppData/CDMR schauen und falls nix vorhanden dort mit neuem Ordner starten
            if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\CDMR") == false)
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\CDMR");

            // Overwrites config.txt with a single line, the save folder, which Form1_Load reads
            // back with ReadLine.
            StreamWriter file = new StreamWriter(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\CDMR\config.txt");
            file.WriteLine(Speicherpfad);
            file.Close();

            // Cancellation is only requested; the worker is then disposed and the device
            // connection closed.
            bgw_checkConnection.CancelAsync();
            bgw_checkConnection.Dispose();
            cdmr.closeConnection();
        }
        /// <summary>
        /// Standard designer pattern: components holds the designer-created components and is
        /// disposed only on an explicit Dispose, not from the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void Form1_Load(object sender, EventArgs e)
        {
            // Speicherpfad as Form1_FormClosing left it
            string config = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\CDMR\config.txt";
            // Without config.txt, as on a first start, Speicherpfad keeps its initial value.
            if (File.Exists(config))
            {
                StreamReader file = new StreamReader(config);
                Speicherpfad = file.ReadLine();
                file.Close();
            }

            // One check before the window shows, so cdmr.Type is set when a button is clicked.
            DoWorkEventArgs pruefung = new DoWorkEventArgs(null);
            // Run directly on the UI thread rather than as a worker, so the labels and cdmr.Type
            // are set before Load returns.
            bgw_checkConnection_DoWork(this, pruefung);
            // Built as a successful, not cancelled completion with no error, carrying the same
            // result a worker run would deliver.
            bgw_checkConnection_RunWorkerCompleted(this, new RunWorkerCompletedEventArgs(pruefung.Result, null, false));
            // From here on timer1_Tick repeats the check in the background.
            timer1.Start();
        }
        /// <summary>
        /// Starts a background check on each tick only when none is running, because RunWorkerAsync
        /// on a busy BackgroundWorker throws InvalidOperationException.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!bgw_checkConnection.IsBusy)
                bgw_checkConnection.RunWorkerAsync();
        }
        /// <summary>
        /// Checks the connection while the serial line is taken (_go_sendenempfangen reset). Reads
        /// the information text into e.Result when a device was newly found.
        /// </summary>
        private void bgw_checkConnection_DoWork(object sender, DoWorkEventArgs e)
        {
            _go_sendenempfangen.Reset();
            // The type before the refresh decides whether the information text is read, e.g. from
            // the no-connection text to CDMR-62 it is read, from CDMR-62 to CDMR-62 it is not.
            string vorher = cdmr.Type;
            cdmr.refreshConnection();
            if (cdmr.Type != vorher && cdmr.Type != "Kein CDMR verbunden")
                e.Result = cdmr.getInformation();
            // Frees the line for a waiting button handler.
            _go_sendenempfangen.Set();
        }
        /// <summary>
        /// Runs on the UI thread, so it may set controls from what the check left in cdmr and
        /// e.Result.
        /// </summary>
        private void bgw_checkConnection_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The labels are refreshed after every check, not just after a change.
            typ_label.Text = cdmr.Type;
            port_label.Text = cdmr.Port;
            sn_label.Text = "Serien-Nr: " + cdmr.Sn;
            // A null Result, as when the type did not change, leaves the current information text
            // as it is.
            if (e.Result != null)
                info_textBox.Text = format_information((string)e.Result);
            // Losing the device also disables sending and empties the parameter inputs through
            // cleanParameter, so a new read is needed before sending again.
            if (cdmr.Type == "Kein CDMR verbunden")
            {
                info_textBox.Text = "";
                parametersenden_button.Enabled = false;
                cleanParameter();
            }
        }
        /// <summary>
        /// Does a job on the serial line as button1_Click does: timer1 stopped, wait for
        /// _go_sendenempfangen, the job, timer1 started again. Without a CDMR only the message.
        /// </summary>
        private void sendenempfangen(MethodInvoker job)
        {
            // Without a device no job runs, and timer1 and the line are left untouched.
            if (cdmr.Type == "Kein CDMR verbunden")
            {
                meldung("Keine Verbindung zu einem CDMR, bitte überprüfen Sie die serielle Verbindung!");
                return;
            }
            timer1.Stop();
            _go_sendenempfangen.WaitOne();
            // The job runs synchronously on the UI thread, so it may set controls and show
            // messages; timer1 stays stopped until it returns, also while such a message is open.
            job();
            timer1.Start();
        }
        // FormLoading centred on the form, as in button1_Click.
        private FormLoading hinweis(int modus, string text)
        {
            // Same centring as in button1_Click, for an area of 444 by 172.
            Point location = new Point(this.Location.X + (this.Width - 444) / 2, this.Location.Y + (this.Height - 172) / 2);
            FormLoading hinweis = new FormLoading(location, modus, text);
            hinweis.StartPosition = FormStartPosition.Manual;
            return hinweis;
        }
        // Message through FormLoading (mode 2).
        private void meldung(string text)
        {
            // ShowDialog blocks until the message is closed, so the calling job does not go on
            // before that.
            hinweis(2, text).ShowDialog();
        }
        /// <summary>
        /// Shows the waiting notice fl modally on this worker's thread while button1_Click reads
        /// the event log; button1_Click closes it through fl.BeginInvoke. Disposed afterwards, so
        /// that the next read waits for its own notice's window.
        /// </summary>
        private void bgw_LoadingForm_DoWork(object sender, DoWorkEventArgs e)
        {
            // fl is set here on the worker thread; button1_Click polls until it exists and has a
            // window before posting Close to it.
            fl = hinweis(1, "Der Ereignisspeicher wird gelesen, bitte warten ...");
            fl.ShowDialog();
            // Runs after button1_Click has closed the notice, so the dialog's resources are
            // released on the thread that made them.
            fl.Dispose();
        }
        /// <summary>
        /// Completion of the notice worker re-enables the read button hidden in button1_Click.
        /// </summary>
        private void bgw_LoadingForm_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            button1.Visible = true;
            button1.Enabled = true;
        }
        /// <summary>
        /// Reads the device parameters and fills the inputs with them; only a successful read
        /// enables sending.
        /// </summary>
        private void parameterlesen_button_Click(object sender, EventArgs e)
        {
            sendenempfangen(delegate
            {
                // empfangeParameter reports success; the three getParameter calls fetch what it
                // received.
                if (cdmr.empfangeParameter())
                {
                    Parameter = cdmr.getParameter_gleich();
                    Parameter_obergrenze = cdmr.getParameter_plus();
                    Parameter_untergrenze = cdmr.getParameter_minus();
                    Parameter_Type = cdmr.Type;
                    insertParameter();
                    // Together with the disable in bgw_checkConnection_RunWorkerCompleted, sending
                    // is possible only after a successful read from the device still connected.
                    parametersenden_button.Enabled = true;
                }
                else
                    meldung("Die Parameter konnten nicht gelesen werden!");
            });
        }
        /// <summary>
        /// Sends the current parameters back with the device type recorded when they were read.
        /// </summary>
        private void parametersenden_button_Click(object sender, EventArgs e)
        {
            sendenempfangen(delegate
            {
                // saveParameter runs before sendeParameter is passed the Parameter fields,
                // Parameter_obergrenze, Parameter_untergrenze and Parameter_Type.
                saveParameter();
                if (cdmr.sendeParameter(Parameter, Parameter_obergrenze, Parameter_untergrenze, Parameter_Type))
                    meldung("Die Parameter wurden erfolgreich gesendet.");
                else
                    meldung("Die Parameter konnten nicht gesendet werden!");
            });
        }
        /// <summary>
        /// After Uhrzeit_synchronisieren the information text is read again and shown, while the
        /// line is still held.
        /// </summary>
        private void uhrzeit_button_Click(object sender, EventArgs e)
        {
            sendenempfangen(delegate
            {
                cdmr.Uhrzeit_synchronisieren();
                info_textBox.Text = format_information(cdmr.getInformation());
            });
        }
        /// <summary>
        /// Shows the value from getPW behind the fixed prefix.
        /// </summary>
        private void passwort_button_Click(object sender, EventArgs e)
        {
            sendenempfangen(delegate
            {
                passwort_label.Text = "Passwort: " + cdmr.getPW();
            });
        }
        /// <summary>
        /// One line per event of getHistory's result, from its three entries (telegrams 227, 226
        /// and 224): the display text of each (16 characters, 20 for 224 on a CDMR-62) without the
        /// check bytes behind it, control characters as spaces. A missing entry (null, read
        /// failed) stays empty, so there are always count lines.
        /// </summary>
        private string[] format_history(string[] history, int count)
        {
            // The result always has count lines; count comes from button1_Click's counting loop.
            string[] zeilen = new string[count];
            for (int i = 0; i < count; i++)
            {
                string[] teile = new string[3];
                for (int j = 0; j < 3; j++)
                {
                    // Index 3i+j past the array end, or a null entry, counts as empty text instead
                    // of throwing.
                    string eintrag = (3 * i + j < history.Length && history[3 * i + j] != null) ? history[3 * i + j] : "";
                    // Only the third entry of an event on a CDMR-62 is 20 characters long; all
                    // others take 16.
                    int laenge = (j == 2 && cdmr.Type == "CDMR-62") ? 20 : 16;
                    teile[j] = anzeigetext(eintrag, 0, laenge);
                }
                // Parts are joined with two spaces and only the ends trimmed, so parts "A", "" and
                // "B" give "A    B", and three empty parts give an empty line.
                zeilen[i] = string.Join("  ", teile).Trim();
            }
            return zeilen;
        }
        /// <summary>
        /// One line per display line of getInformation's result, the replies of telegrams 247 down
        /// to 224 (232 on a CDMR-51) one after another: the display text of each (16 characters,
        /// 20 for 224 on a CDMR-62) without the two check bytes behind it, control characters as
        /// spaces. Blank display lines are left out; a shorter text, such as "fail", stays.
        /// </summary>
        private string format_information(string information)
        {
            // Reads the replies in a row: each is laenge characters of text plus 2 check bytes,
            // which are skipped.
            string zeilen = "";
            // Stops after telegram 224 or at the end of the text, whichever comes first, so a
            // short reply ends the loop early.
            for (int anfang = 0, telegramm = 247; telegramm >= 224 && anfang < information.Length; telegramm--)
            {
                // For a CDMR-62, 247 starts at 0, 246 at 18, and so on; 224 is the last and reads
                // 20 characters.
                int laenge = (telegramm == 224 && cdmr.Type == "CDMR-62") ? 20 : 16;
                string zeile = anzeigetext(information, anfang, laenge);
                if (zeile != "")
                    zeilen += zeile + "\r\n";
                // E.g. for "fail" (4 characters) the first pass takes "fail", anfang becomes 18,
                // which is not below 4, so the loop ends and "fail" alone is returned.
                anfang += laenge + 2;
            }
            // Removes the CRLF after the last line.
            return zeilen.TrimEnd();
        }
        // Display text of one reply: up to laenge characters from anfang, control characters as
        // spaces, trimmed.
        private string anzeigetext(string text, int anfang, int laenge)
        {
            // Math.Min cuts the length at the end of text, so a short or empty remainder gives
            // fewer characters instead of an exception; anfang must not be past the end.
            char[] zeichen = text.Substring(anfang, Math.Min(laenge, text.Length - anfang)).ToCharArray();
            for (int k = 0; k < zeichen.Length; k++)
                if (char.IsControl(zeichen[k]))
                    zeichen[k] = ' ';
            // Control characters became spaces first, so this Trim also drops those at the ends,
            // while spaces inside the text stay.
            return new string(zeichen).Trim();
        }
    }
}
