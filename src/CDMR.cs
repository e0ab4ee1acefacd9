/*  HOW TO USE:
 * 
 * - include CDMR_Kommunikation_V2.0 namespace
 * - declare instance of class CDMR as object CDMR
 * - use "CDMR.refreshConnection();" to connect the cDMR to the PC
 * - CDMR.getInformation() returns the information text read from the cDMR
 * 
 *  - use "CDMR.Uhrzeit_synchronisieren();" to set the current computer time as cDMR time
 *  - use "CDMR.getPW();" to return correct PW
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Drawing;

namespace CDMR_Kommunikation_V2._0
{
    public class CDMR
    {        
        /// <summary>
        /// Shared timeout flag: the receive loops set it, and several loops use it as a stop
        /// condition. telegramconsistency resets it on every call, so its value after a sequence of
        /// calls reflects only the most recent wait.
        /// </summary>
        private bool failure=false;                     //true, if timeout occurred
        /// <summary>
        /// Counts busy-wait iterations rather than elapsed time. Every wait loop gives up at 100000
        /// iterations, so the real timeout depends on CPU speed.
        /// </summary>
        private int timeoutcounter = 0;                 // counts arbitrary numbers until timeout
        private byte[] BytesToSend;                     //stores bytes to send
        private byte[] BytesToRead;                     //stores bytes to read
        /// <summary>
        /// Set from the device reply during connection, or to "Kein CDMR verbunden" when no device
        /// answered. Several methods compare it against the four model strings and against that
        /// placeholder.
        /// </summary>
        private string type;                            //stores cDMR type (CDMR-51;CDMR-51-H;CDMR-61;CDMR-62)
        private string port;                            //stores serial port cDMR is connected to
        private string sn;                              //stores cDMR serial number
        private bool createdSchnittstelle=false;        //true, if serial port is createt
        private SerialPort Schnittstelle = new SerialPort();    //serial port
        /// <summary>
        /// Port-name snapshot taken at construction. refreshConnection and Init_Schnittstelle
        /// re-read it, so the uint passed to Init_Schnittstelle indexes the latest list.
        /// </summary>
        private string[] Ports = SerialPort.GetPortNames();     //Array of current existing serial ports
        /// <summary>
        /// Sized 16 rows by 8 columns, but empfangeParameter fills only rows 0 to 14. Each cell
        /// holds a 16-bit value as a decimal string.
        /// </summary>
        private string[,] Parameter_plus = new string[16,8] ;        //stores current parameter set from cDMR with threshold values in positive direction from y =1.1y_o to x = 1.5x_o
        private string[,] Parameter_gleich = new string[16, 8];      //stores current parameter set from cDMR with before setting threshold values (100%)
        private string[,] Parameter_minus = new string[16, 8];        //stores current parameter set from cDMR with threshold values in negative direction from y = 1.1y_o to x = 1.5x_o


        // getter and setter
        public String Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        public string Sn
        {
            get
            {
                return sn;
            }
            set
            {
                sn = value;
            }
        }

        public string Port
        {
            get
            {
                return port;
            }
            set
            {
                port = value;
            }
        }


        /*          FUNCTIONS
         *
         *            PRIVATE
         */


        // initialize serial port 
        private bool Init_Schnittstelle(uint port)
        {
            // close previous connections
            if (createdSchnittstelle == true)
                Schnittstelle.Close();

            Ports = SerialPort.GetPortNames();
          
            // The index comes from refreshConnection's scan and must be below Ports.Length,
            // otherwise this throws before the try block.
            string p = Ports[port];
            Schnittstelle = new SerialPort(p);
            // The device link uses 19200 baud, even parity, 8 data bits, 1 stop bit and RTS
            // handshaking. The replies are only read correctly when these match the device.
            Schnittstelle.BaudRate = 19200;
            Schnittstelle.Parity = Parity.Even;
            Schnittstelle.DataBits = 8;
            Schnittstelle.StopBits = StopBits.One;
            Schnittstelle.Handshake = Handshake.RequestToSend;
            Schnittstelle.ReadBufferSize = 4096;    //default: 4096;
            Schnittstelle.ReadTimeout = 1000;
            Schnittstelle.WriteBufferSize = 4096;   //defualt 2048;
            Schnittstelle.WriteTimeout = 1000;
            createdSchnittstelle = true;
            // try to open serial port connection
            try
            {

                // open connection & avoid closing
                if (Schnittstelle.IsOpen == false)
                    Schnittstelle.Open();
                // Suppresses the finalizer of the underlying stream, so garbage collection of an
                // abandoned stream does not close or fault the port.
                GC.SuppressFinalize(Schnittstelle.BaseStream);

                // if port is open then get type
                Type = getCDMRType();

                // A port counts as a cDMR only if the type query returns one of the four known
                // model strings. Any other answer closes the port and lets refreshConnection try
                // the next one.
                if (Type == "CDMR-51" || Type == "CDMR-51-H" || Type == "CDMR-61" || Type == "CDMR-62")
                {
                    // Port is only assigned on success, so after a failed scan it still holds
                    // whatever was set earlier until refreshConnection overwrites it.
                    Port = p;
                    return true;
                }
                Schnittstelle.Close();
                return false;
            }
            // remove connection otherwise
            catch
            {
                // Reached when opening the port or getCDMRType throws, for example when the reply
                // is shorter than 15 characters. Schnittstelle is only nulled if the port had been
                // opened. Callers must therefore expect either a closed port object or null.
                if (Schnittstelle.IsOpen == true)
                {
                    try
                    {
                        Schnittstelle.Close();
                    }
                    catch { }
                    Schnittstelle = null;
                    createdSchnittstelle = false;
                }
                return false;
            }           
        }


        // resets the event log of cdmr
        private void Ereignislog_rücksetzen()
        {
            // Sends the same 22-byte selector telegram that getHistory sends per entry, here
            // always for entry 0. The device reply is not read; Informationen_anfragen discards
            // the input buffer before each request.
            byte index = 0;
            // The last byte is the low byte of the sum of the odd-position bytes: header 87+61+63
            // = 211, plus index at header2[1]. Byte 42 is the even-position sum 27+15+0.
            byte checksum = (byte)(211 + index);
            byte[] header = { 27, 87, 15, 61, 0, 63 };
            byte[] header2;
            header2 = new byte[] { 0x00, index, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 42, checksum };
            // write to cdmr
            Schnittstelle.Write(header, 0, header.Length);
            Schnittstelle.Write(header2, 0, header2.Length);
        }


        //request information from cDMR
        private void Informationen_anfragen()
        {
            // Reads a block of consecutive telegrams, from 247 down to 232 for CDMR-51 (16
            // requests) or down to 224 otherwise (24 requests). The replies are concatenated into
            // BytesToRead for Informationen_verarbeiten.
            int readindex = 0;                                           //index for firstchar in BytesToRead

            BytesToSend = new byte[6];                                  //initialize
            BytesToRead = new byte[4096];
            // The loop counts down from 247, so the "lower" border for CDMR-51 is the larger
            // number. The byte counter stops at 223 and never wraps below 224.
            byte low = 232;                                             //lower border
            byte up = 224;                                              //upper border
            byte run = 0;
            failure = false;
            timeoutcounter = 0;
           
            // determine index
            if (Type == "CDMR-51")
                run = low;
            else
                run = up;

            // repeat until failure is true or all parameters have been read
            for (byte i = 247; (i >= run)&&(failure==false); i--)
            {
                BytesToSend[0] = 27;
                BytesToSend[1] = 82;
                byte temp = 0;
                BytesToSend[2] = i;
                BytesToSend[3] = 61;

                // Checksum scheme shared by all 6-byte requests: the last byte is the low byte of
                // bytes 1+3, and the fifth is bytes 0+2 plus any carry from that sum. For example,
                // 82+61 = 143 has no carry, and for i = 247, 27+247 = 274 truncates to 18.
                byte prüfsummelsb = (byte)(BytesToSend[1]+BytesToSend[3]);
                if (BytesToSend[1] + BytesToSend[3] > 255)
                {
                    temp = (byte)((BytesToSend[1] + BytesToSend[3]) >> 8);
                }
                else
                {
                    temp = 0x00;
                }
                byte prüfsummemsb = (byte)(BytesToSend[0]+BytesToSend[2] + temp);


               BytesToSend[4] = prüfsummemsb;
               BytesToSend[5] = prüfsummelsb;

                // clear input buffer
               if(Schnittstelle.BytesToRead > 0)
                   Schnittstelle.DiscardInBuffer();
               // write to cdmr
                Schnittstelle.Write(BytesToSend, 0, 6);
                // wait for incoming answer
                int count = 0;
                // On CDMR-62 the last telegram (224) answers with 22 bytes instead of 18. Total
                // data read is 16×18 = 288 bytes for CDMR-51, 24×18 = 432 for CDMR-61, or 23×18+22
                // = 436 for CDMR-62.
                if (i == 224 && Type == "CDMR-62")
                {
                    count = 22;
                    while (Schnittstelle.BytesToRead < 22 && Type == "CDMR-62" && Schnittstelle.IsOpen == true)
                    {
                        timeoutcounter++;
                        if (timeoutcounter >= 100000)
                        {
                            failure = true;

                            break;
                        }
                    }
                }
                else
                {
                    count = 18;
                    while (Schnittstelle.BytesToRead < 18 && (Type!= "Kein CDMR verbunden" && Schnittstelle.IsOpen == true))
                    {
                        timeoutcounter++;
                        if (timeoutcounter >= 100000)
                        {
                            failure = true;                            
                            break;
                        }
                    }
                }
                // The iteration counter is shared, so it is reset per telegram. After a timeout
                // the Read below still runs, and the set failure flag ends the for loop
                // afterwards.
                timeoutcounter = 0;
                //read answer into bytetosend
                Schnittstelle.Read(BytesToRead, readindex, count);              
                // Each reply is appended after the previous one. The 4096-byte buffer leaves the
                // tail zero-filled, and those zeros end up in the returned string.
                readindex += count;
                
             }
        }



        // convert byte information from cdmr to readable information
        private string Informationen_verarbeiten()
        {
            // bytes to change        
            byte minus       = 0x94;
            // Device character codes to be replaced before text decoding. Some variables share the
            // same value, so a listed duplicate adds no extra match.
            byte mm          = 0x99;
            byte AE          = 0x81;
            byte zuruck      = 0x9a;
            byte binder      = 0x84;
            byte fehler      = 0x8e;
            byte Fehler      = 0xB2;
            byte cursor      = 0x05;
            byte delta       = 0x06;
            byte _0fehler    = 0xef;
            byte _0fehlerneu = 0xef;
            byte _8fehler    = 0xf5;
            byte _8fehlerneu = 0xf5;
            byte dFehler     = 0xe1;
            byte dfehlerneu  = 0xe1;
            byte D           = 0xDF;

            // convert byte informations
            for (int i = 0; i < 4096; i++)
            {
                // umlauts OU
                if (BytesToRead[i] == mm || BytesToRead[i] == _0fehler || BytesToRead[i] == _0fehlerneu)
                    BytesToRead[i] = 0xd6;

                // None of the replacement targets is itself a source code in this list, so the
                // sequential ifs never rewrite a byte twice within one pass.
                if (BytesToRead[i] == minus)
                    BytesToRead[i] = 0xf6;

                // umlauts a
                if (BytesToRead[i] == fehler || BytesToRead[i] == dFehler || BytesToRead[i] == dfehlerneu)
                    BytesToRead[i] = 0xc4;

                if (BytesToRead[i] == binder)
                    BytesToRead[i] = 0xe4;

                // umlauts U
                if (BytesToRead[i] == zuruck || BytesToRead[i] == _8fehler || BytesToRead[i] == _8fehlerneu)
                    BytesToRead[i] = 0xdc;

                if (BytesToRead[i] == AE)
                    BytesToRead[i] = 0xfc;

                // degree sign
                if (BytesToRead[i] == Fehler || BytesToRead[i] == D)
                    BytesToRead[i] = 0xB0;

                // symbols
                if (BytesToRead[i] == cursor)
                    BytesToRead[i] = 0x53;

                if (BytesToRead[i] == delta)
                    BytesToRead[i] = 0x44;
            }

            // Decodes all 4096 bytes with the platform default encoding, so the resulting
            // characters depend on that encoding. The string also includes the trailing zero
            // characters.
            string stringBytesToRead = System.Text.Encoding.Default.GetString(BytesToRead);

            // getting sn
            if (stringBytesToRead.Contains("Serien-Nr:"))
            {
                // Both marker texts are 10 characters long, so the serial number is the 6
                // characters right after the marker. If neither marker is present, IndexOf returns
                // -1 and the substring starts at index 9.
                sn = stringBytesToRead.Substring(stringBytesToRead.IndexOf("Serien-Nr:") + 10, 6);
            }
            else
            {
                sn = stringBytesToRead.Substring(stringBytesToRead.IndexOf("Serial-No:") + 10, 6);
            }

            // Informationen_anfragen must have run first, since this method works on whatever
            // BytesToRead currently holds.
            return stringBytesToRead;
        }

        // validate telegram
        private bool telegramconsistency()
        {
            // Waits for one 18-byte reply and returns false if the wait times out. On success the
            // caller must then read exactly 18 bytes.
            failure = false;
            timeoutcounter = 0;
            byte[] _empfangen = new byte[10];
            while (Schnittstelle.BytesToRead < 18)
            {
                timeoutcounter++;
                if (timeoutcounter >= 100000)
                {
                    failure = true;
                    break;
                }
            }


            // Surplus bytes are read off one at a time from the front until exactly 18 remain, so
            // the oldest bytes are dropped and the most recent 18 are kept.
            if (Schnittstelle.BytesToRead > 18)
            {
                while (Schnittstelle.BytesToRead > 18)
                    Schnittstelle.Read(_empfangen, 0, 1);
            }

            // return negative if failure
            if (failure == false)
                return true;
            else
                return false;
        }



        /*          FUNCTIONS
         *
         *             PUBLIC
         */



        // close connection 
        public void closeConnection()
        {
            // Schnittstelle can be null after a failed Init_Schnittstelle, hence the null check
            // before IsOpen.
            if (Schnittstelle != null)
            {
                if (Schnittstelle.IsOpen == true)
                    Schnittstelle.Close();
            }
        }

        // refresh connection
        public void refreshConnection()
        {
            try
            {
                // Tries the ports in the order GetPortNames returns them and stops at the first
                // one that answers with a known cDMR type. With no ports present, the loop body
                // never runs and the failure branch is taken.
                uint p = 0;
                // loop through all current existing serial ports
                Ports = SerialPort.GetPortNames();
                bool success = false;
                while ((success == false) && (p < Ports.Length))
                {
                    success = Init_Schnittstelle(p);
                    if (success == false)
                        p++;
                }
                // return if connection failed
                if (success == false)
                {
                    // These placeholder strings are compared elsewhere: the wait loop in
                    // Informationen_anfragen and getHistory stops early when Type equals "Kein
                    // CDMR verbunden".
                    Type = "Kein CDMR verbunden";
                    Port = "Keine serielle Verbindung zu CDMR";
                    return;
                }
            }
            catch
            {
                Type = "Kein CDMR verbunden";
                Port = "Keine serielle Verbindung zu CDMR";
                return;
            }
        }
        

        // get type information from cDMR
        public string getCDMRType()
        {
            // craft message
            BytesToSend = new byte[6];
            // Requests telegram 247 and waits for at least 18 bytes. It then reads everything
            // buffered, drops the first 6 characters and removes zero characters. The first 9
            // remaining characters, with trailing spaces trimmed, form the type; e.g. "CDMR-51  "
            // becomes "CDMR-51". It throws if fewer than 15 characters arrive, and it needs an
            // open Schnittstelle.
            BytesToRead = new byte[4096];
            byte temp = 0x00;
            // Same request layout as Informationen_anfragen's first telegram, so the checksum
            // bytes come out as 18 and 143.
            BytesToSend[0] = 0x1B; 
            BytesToSend[1] = 0x52;
            BytesToSend[2] = 247;
            BytesToSend[3] = 0x3D;
            failure = false;

            byte prüfsummelsb = (byte)(BytesToSend[1] + BytesToSend[3]);
            if (BytesToSend[1] + BytesToSend[3] > 255)
            {
                temp = (byte)((BytesToSend[1] + BytesToSend[3]) >> 8);
            }
            else
            {
                temp = 0x00;
            }
            byte prüfsummemsb = (byte)(BytesToSend[0] + BytesToSend[2] + temp);
            BytesToSend[4] = prüfsummemsb;
            BytesToSend[5] = prüfsummelsb;

            // write to cdmr
            Schnittstelle.DiscardInBuffer();
            Schnittstelle.Write(BytesToSend, 0, 6);

            byte[] fail = { 0x0f, 0x0a }; // 15,10
            byte[] fail51 = { 0x0f, 0x0a };
            byte[] cache;
            cache = fail;
            if (Type == "CDMR-51")
                cache = fail51;
            if (Type == "CDMR-62")
                cache = fail;
            string failString = System.Text.Encoding.Default.GetString(cache);
            timeoutcounter = 0;

            // wait for incoming answer
            while (Schnittstelle.BytesToRead < 18 && Schnittstelle.IsOpen == true)
            {
                timeoutcounter++;
                if (timeoutcounter >= 100000)
                {
                    failure = true;
                    break;
                }
            }

            // convert byte to string
            string temppp = Schnittstelle.ReadExisting();

            // get cdmr type
            return temppp.Remove(0, 6).Replace("\0", "").Substring(0, 9).TrimEnd();

        }
        
        // get current cdmr information
        public string getInformation()
        {
            // Any exception from the serial calls, the substring search or the timeouts turns into
            // the literal result "fail" instead of propagating.
            try
            {
                // CDMR-51 is the only type that skips the selector telegram before the information
                // block is requested.
                if (Type != "CDMR-51")
                    Ereignislog_rücksetzen();
                // Order matters: the request fills BytesToRead, and only then does processing
                // convert it and set sn.
                Informationen_anfragen();
                return Informationen_verarbeiten();
            }
            catch { }
            return "fail";
        }

        // syncrhonize cdmr time with computer time
        public void Uhrzeit_synchronisieren()
        {
            // information to set as cDMR time
            // century, year, month, day ,hour, minute, second
            byte jahr = Convert.ToByte(0x14);
            // All time fields are taken from a single DateTime.Now snapshot, so they belong to the
            // same instant.
            DateTime jetzt = DateTime.Now;
            // Convert.ToByte throws an OverflowException if the year is before 2000 or after 2255.
            byte j = Convert.ToByte(jetzt.Year - 2000);
            byte m = Convert.ToByte(jetzt.Month);
            byte t = Convert.ToByte(jetzt.Day);
            byte stunde = Convert.ToByte(jetzt.Hour);
            byte minute = Convert.ToByte(jetzt.Minute);
            byte sekunde = Convert.ToByte(jetzt.Second);
            byte ch1 = 0x00;
            byte ch2 = 0x00;
            byte temp = 0x00;

            // byte information
            byte[] header= { 27,87,15,61,0,0 };
            byte[] header2;
            // The checksum placeholders ch1 and ch2 are copied into the array as 0 here. The array
            // is therefore rebuilt below once the real checksums are known.
            header2 = new byte[] {0x00,255,jahr,j,m,t,stunde,minute,sekunde,0x00,0x00,0x00,0x00,0x00,ch1,ch2};
            
            // calculate chs
            ch2 = (byte)(header[1] + header[3] + header[5] + header2[1] + header2[3] + header2[5] + header2[7] + header2[9]);
            // Same scheme as the 6-byte requests, extended to the 22 bytes: ch2 is the low byte of
            // the odd-position bytes and ch1 the even-position bytes plus carry. Only positions up
            // to 9 enter the sums, because the rest are zero.
            if (header[1] + header[3] + header[5] + header2[1] + header2[3] + header2[5] + header2[7] + header2[9] > 255)
                temp = (byte)((header[1] + header[3] + header[5] + header2[1] + header2[3] + header2[5] + header2[7] + header2[9]) >> 8);

            ch1 = (byte)(header[0] + header[2] + header[4] + header2[0] + header2[2] + header2[4] + header2[6] + header2[8] + temp);

            header2 = null;
            // The byte array holds copies of the values it was built from, so this second
            // construction is what actually puts ch1 and ch2 into the telegram. No reply is read
            // afterwards.
            header2 = new byte[] { 0x00, 255, jahr, j, m, t, stunde, minute, sekunde, 0x00, 0x00, 0x00, 0x00, 0x00, ch1, ch2 };
            Schnittstelle.Write(header, 0, header.Length);
            Schnittstelle.Write(header2, 0, header2.Length);    
        }

        // return current cdmr pw
        public string getPW()
        {
            string temp = "";
            int count = 0;
            // Fixed request for telegram 9, with checksums already worked out: 27+9 = 36 and 82+61
            // = 143.
            byte[] BytesToSendPW = { 27, 0x52, 0x09, 61, 36, 143 };
            Schnittstelle.Write(BytesToSendPW, 0, 6);

            // Unlike the other waits, this one does not check IsOpen. On timeout it clears the
            // input buffer and returns "FAIL".
            while (Schnittstelle.BytesToRead < 18)
            {
                count++;
                if (count >= 100000)
                {
                    temp = "FAIL";
                    Schnittstelle.DiscardInBuffer();
                    break;
                }
            }
            if (temp != "FAIL")
            {
                byte[] BytesToRead = new byte[64];
                Schnittstelle.Read(BytesToRead, 0, 18);
                // Concatenates the decimal text of three reply bytes without separators. For
                // example, 1, 2, 3 gives "123", so the result length varies with the byte values.
                temp = Convert.ToString(BytesToRead[13]) + Convert.ToString(BytesToRead[14]) + Convert.ToString(BytesToRead[15]);
            }
            return temp;


        }

        // read parameter information from cdmr
        public bool empfangeParameter()
        {
            // Reads parameter rows 0 to 14 with three requests per row (+, = and -). Each row is
            // stored in the matching Parameter_* array.
            byte i = 0;
            byte tmp = 0;
            bool resend=false;
            failure = false;
            // loop through all rows (0-14)
            for (i = 0; (i <= 14)&&(failure==false); i++)
            {
                // A failed reply sends the scan back to row 0 for one new pass.
                if (resend==true)
                    i=0;
                // The for condition reads the shared failure flag as left by the last of the three
                // telegramconsistency calls in a row. A timeout on the "-" request ends the scan.
                // A timeout on "+" or "=" followed by a success marks resend instead.
                resend = false;
                // initialize timeoutcounter
                timeoutcounter = 0;
                // MESSAGE 
                byte[] BytesToRead = new byte[64];
                byte prefix = 27;
                byte byte2 = 82;
                byte byte4 = 43; // +
                byte byte3 = 61; // =
                byte byte5 = 45; // -
                // The three requests differ only in byte 3, so each gets its own checksum pair.
                // For "+", 82+43 = 125 and 27+i, e.g. 30 for row 3.
                byte checksum11 = (byte)(byte2 + byte4);
                if (byte2 + byte4 > 255)
                    tmp = (byte)((byte2 + byte4) >> 8);
                else
                    tmp = 0x00;
                byte checksum12 = (byte)(prefix + i + tmp);
                byte checksum21 = (byte)(byte2 + byte3);
                if (byte2 + byte3 > 255)
                    tmp = (byte)((byte2 + byte3) >> 8);
                else
                    tmp = 0x00;
                byte checksum22 = (byte)(prefix + i + tmp);
                byte checksum31 = (byte)(byte2 + byte5);
                if (byte2 + byte5 > 255)
                    tmp = (byte)((byte2 + byte5) >> 8);
                else
                    tmp = 0x00;
                byte checksum32 = (byte)(prefix + i + tmp);
                
                // The three replies go to offsets 0, 18 and 36 of one 64-byte buffer. The three
                // Read calls must therefore stay in this order.
                byte[] BytesToSend = { prefix, byte2, i, byte4, checksum12, checksum11 }; // +
                byte[] BytesToSend2 = { prefix, byte2, i, byte3, checksum22, checksum21 }; // =
                byte[] BytesToSend3 = { prefix, byte2, i, byte5, checksum32, checksum31 }; // -
                // write to cdmr
                Schnittstelle.Write(BytesToSend, 0, 6);
                // wait for answer, receive, validate
                if (telegramconsistency() == true)
                {
                    Schnittstelle.Read(BytesToRead, 0, 18);
                }
                else
                    resend = true;
                Schnittstelle.Write(BytesToSend2, 0, 6); 
                if (telegramconsistency() == true)
                {                    
                    Schnittstelle.Read(BytesToRead, 18, 18);
                }
                else
                    resend = true;
                Schnittstelle.Write(BytesToSend3, 0, 6); // -
                if (telegramconsistency() == true)
                {
                    Schnittstelle.Read(BytesToRead, 36, 18);            
                }
                else
                    resend = true;
                if (resend==false)
                {
                    // zuweisung der werte
                    int j = 0;
                    for (j = 0; j < 8; j++)
                    {
                        // Each reply carries eight big-endian 16-bit values in its first 16 bytes.
                        // For example, bytes 0x01 and 0x2C give 256+44 = 300, stored as the string
                        // "300". Column 0 comes from reply bytes 0–1.
                        Parameter_plus[i, j] = Convert.ToString((BytesToRead[j * 2] << 8) + BytesToRead[j * 2 + 1]);
                        Parameter_gleich[i, j] = Convert.ToString((BytesToRead[j * 2 + 18] << 8) + BytesToRead[j * 2 + 18 + 1]);
                        Parameter_minus[i, j] = Convert.ToString((BytesToRead[j * 2 + 36] << 8) + BytesToRead[j * 2 + 36 + 1]);
                    }
                   
                }                
            }
            // return failure if buffer is not empty
            if (Schnittstelle.BytesToRead > 0)
                failure = true;

            // return failure
            if (failure == false)
                return true;
            else
                return false;
        }

        // send parameter information to cdmr
        public bool sendeParameter(string[,] _parameter,string[,] _obergrenze,string[,] _untergrenze, string _type)
        {
            // Counts rows that were accepted. The method only succeeds if every row from 0 to
            // endindex is counted.
            int count = 0;
            // generate message bytes
            byte byte1 = 27;
            byte byte2 = 87;
            byte index = 0;
            byte byte4 = 61;
            byte byteM = 0;
            byte byteN = 0;
            byte byteO = 0;
            byte byteP = 0;
            byte byteQ = 0;
            byte byteR = 0;
            byte byteS = 0;
            byte byteT = 0;
            byte byteU = 0;
            byte byteV = 0;
            byte byteW = 0;
            byte byteX = 0;
            byte byteY = 0;
            byte byteZ = 0;
            byte byteAA = 0;
            byte byteAB = 0;
            byte byteAC = 0;
            byte byteAD = 0;

            // set index end border (type dependend number of rows)
            int endindex=0;
            // CDMR-51 gets rows 0 to 12 (13 rows); all other types get rows 0 to 14. The decision
            // uses the _type argument, not the Type field.
            if (_type == "CDMR-51")
                endindex = 12;
            else
                endindex = 14;

            // send all rows, row by row
            for (index = 0; index <= endindex; index++)
            {

                // assign bytes for setting current row
                if (index == 0 || index == 1 || index == 2 || index == 3 || index == 10 || index == 13)
                {
                    // The 14 data bytes per row are byteN..byteAA. Column 0 is never sent and
                    // byteN is always 0, so column 1 only transfers its low byte. Columns 2 to 7
                    // are sent as MSB/LSB pairs, and this row group sends all of them.
                    byteN = 0;
                    byteO = LSB(_parameter[index, 1]);
                    byteP = MSB(_parameter[index, 2]);
                    byteQ = LSB(_parameter[index, 2]);
                    byteR = MSB(_parameter[index, 3]);
                    byteS = LSB(_parameter[index, 3]);
                    byteT = MSB(_parameter[index, 4]);
                    byteU = LSB(_parameter[index, 4]);
                    byteV = MSB(_parameter[index, 5]);
                    byteW = LSB(_parameter[index, 5]);
                    byteX = MSB(_parameter[index, 6]);
                    byteY = LSB(_parameter[index, 6]);
                    byteZ = MSB(_parameter[index, 7]);
                    byteAA = LSB(_parameter[index, 7]);
                }
                else if (index == 4 || index == 5 || index == 6 || index == 7)
                {
                    // Rows 4 to 7 send zero for columns 4 and 5 instead of their values.
                    byteN = 0;
                    byteO = LSB(_parameter[index, 1]);
                    byteP = MSB(_parameter[index, 2]);
                    byteQ = LSB(_parameter[index, 2]);
                    byteR = MSB(_parameter[index, 3]);
                    byteS = LSB(_parameter[index, 3]);
                    byteT = 0;
                    byteU = 0;
                    byteV = 0;
                    byteW = 0;
                    byteX = MSB(_parameter[index, 6]);
                    byteY = LSB(_parameter[index, 6]);
                    byteZ = MSB(_parameter[index, 7]);
                    byteAA = LSB(_parameter[index, 7]);
                }
                else if (index == 8)
                {
                    // Row 8 sends only the low byte for columns 1 to 3, zero for columns 4 and 5,
                    // and full pairs for columns 6 and 7.
                    byteN = 0;
                    byteO = LSB(_parameter[index, 1]);
                    byteP = 0;
                    byteQ = LSB(_parameter[index, 2]);
                    byteR = 0;
                    byteS = LSB(_parameter[index, 3]);
                    byteT = 0;
                    byteU = 0;
                    byteV = 0;
                    byteW = 0;
                    byteX = MSB(_parameter[index, 6]);
                    byteY = LSB(_parameter[index, 6]);
                    byteZ = MSB(_parameter[index, 7]);
                    byteAA = LSB(_parameter[index, 7]);
                }
                else if (index == 9)
                {
                    // Row 9 sends full pairs for columns 2 to 5 and zero for columns 6 and 7.
                    byteN = 0;
                    byteO = LSB(_parameter[index, 1]);
                    byteP = MSB(_parameter[index, 2]);
                    byteQ = LSB(_parameter[index, 2]);
                    byteR = MSB(_parameter[index, 3]);
                    byteS = LSB(_parameter[index, 3]);
                    byteT = MSB(_parameter[index, 4]);
                    byteU = LSB(_parameter[index, 4]);
                    byteV = MSB(_parameter[index, 5]);
                    byteW = LSB(_parameter[index, 5]);
                    byteX = 0;
                    byteY = 0;
                    byteZ = 0;
                    byteAA = 0;
                }
                else if (index == 11)
                {
                    // Row 11 sends only low bytes for every column. Row 12 matches none of these
                    // branches, so its telegram carries the data bytes left over from row 11.
                    byteN = 0;
                    byteO = LSB(_parameter[index, 1]);
                    byteP = 0;
                    byteQ = LSB(_parameter[index, 2]);
                    byteR = 0;
                    byteS = LSB(_parameter[index, 3]);
                    byteT = 0;
                    byteU = LSB(_parameter[index, 4]);
                    byteV = 0;
                    byteW = LSB(_parameter[index, 5]);
                    byteX = 0;
                    byteY = LSB(_parameter[index, 6]);
                    byteZ = 0;
                    byteAA = LSB(_parameter[index, 7]);
                }
                else if (index == 14)
                {
                    // Row 14 uses the same layout as row 8. It is only reached when _type is not
                    // CDMR-51.
                    byteN = 0;
                    byteO = LSB(_parameter[index, 1]);
                    byteP = 0;
                    byteQ = LSB(_parameter[index, 2]);
                    byteR = 0;
                    byteS = LSB(_parameter[index, 3]);
                    byteT = 0;
                    byteU = 0;
                    byteV = 0;
                    byteW = 0;
                    byteX = MSB(_parameter[index, 6]);
                    byteY = LSB(_parameter[index, 6]);
                    byteZ = MSB(_parameter[index, 7]);
                    byteAA = LSB(_parameter[index, 7]);
                }

                // calculate checksum                    
                byteM = (byte)(byte2 + byte4);
                byte temp = 0;
                if (byte2 + byte4 > 255)
                    temp = (byte)((byte2 + byte4) >> 8);
                else
                    temp = 0x00;
                byteAB = (byte)(byte1+index+temp);
                temp = 0x00;
                // byteAD is the low byte of the sum of the odd-position bytes (1, 3, 5 … 19).
                // byteAC is the even-position bytes (0 … 18) plus the carry of that sum. byteM =
                // 87+61 = 148 and byteAB = 27+index, e.g. 30 for row 3.
                byteAD = (byte)(byte2 + byte4 + byteM + byteO + byteQ + byteS + byteU + byteW + byteY + byteAA);
                if (byte2 + byte4 + byteM + byteO + byteQ + byteS + byteU + byteW + byteY + byteAA > 255)
                    temp = (byte)((byte2 + byte4 + byteM + byteO + byteQ + byteS + byteU + byteW + byteY + byteAA) >> 8);
                else
                    temp = 0x00;
                byteAC = (byte)(byte1 + index + byteAB+ byteN + byteP + byteR + byteT + byteV + byteX + byteZ + temp);


                // craft message
                byte[] BytesToSend = { byte1, byte2, index, byte4, byteAB, byteM, byteN, byteO, byteP,byteQ,byteR,byteS,byteT, byteU, byteV, byteW, byteX,byteY, byteZ, byteAA,  byteAC, byteAD };
                // send
                Schnittstelle.Write(BytesToSend, 0, 22);
                // Row 12 is counted without a read-back check. For a Type other than CDMR-62, row
                // 9 is also counted when its check fails, so only those rows can pass without
                // matching.
                if (index != 12)
                {
                    if (validateTransmittal(BytesToSend, index) == true)
                        count++;
                    else if (index==9&&Type!="CDMR-62")
                        count++;
                }
                else
                    count++;
            }

            // The sum only equals endindex+1 if no row was rejected, e.g. 13 for CDMR-51 and 15
            // otherwise.
            if (count == endindex + 1)
                return true;
            else
                return false;            
        }

        //get most significant byte(zahl from string value with integer and fractional part)
        public byte MSB(string zahl)
        {
            // Drops everything from the first comma, then converts the integer part. "300,5"
            // becomes 300, and (300 & 0xff00) >> 8 = 1. Values up to 255 return 0. For values
            // above 65535 only bits 8 to 15 are kept.
            byte returnvalue = 0x00;
            if (zahl.Contains(','))
                zahl = zahl.Remove(zahl.IndexOf(','), zahl.Length - zahl.IndexOf(','));
            // Convert.ToInt32 throws a FormatException for text that is not a plain integer,
            // including an empty string. A null argument already fails at Contains.
            if (Convert.ToInt32(zahl) > 255)
            {
                returnvalue = Convert.ToByte(( Convert.ToUInt32(zahl) &0xff00) >> 8);
                return returnvalue;
            }
            else
                return 0x00;
        }

        //get least significant byte (zahl from string value with integer and fractional part)
        public byte LSB(string zahl)
        {
            // Same comma truncation as MSB, so "300,5" gives 300 % 256 = 44. Paired with MSB, the
            // bytes 1 and 44 read back as 300 in empfangeParameter.
            if (zahl.Contains(','))
                zahl = zahl.Remove(zahl.IndexOf(','), zahl.Length - zahl.IndexOf(','));
            // Convert.ToUInt32 throws an OverflowException for negative text, so negative
            // parameter values cannot be sent.
            byte returnvalue = Convert.ToByte(Convert.ToUInt32(zahl) % 256);
            return returnvalue;
        }


        // validate telegram received after data transmission
        public bool validateTransmittal(byte[] _sent, byte _gruppe)
        {
            // Reads the row back with the same "=" request layout that empfangeParameter uses. It
            // then compares the returned data with what sendeParameter just wrote.
            bool failure = false;

            byte prefix=0x1B;
            // Checksum for the read request: 27+_gruppe, e.g. 36 for row 9. The last byte is fixed
            // at 143 because bytes 1 and 3 never change (82+61).
            byte prüfsummelsb=(byte)(prefix+_gruppe);

            // replace bytes to send with current gruppe
            
            byte[] _tosend={prefix,0x52,0x00,0x3D,0x00,0x00};
            _tosend[2]= _gruppe;
            _tosend[4]=prüfsummelsb;
            _tosend[5]=143;

            byte[] _answer = new byte[18]; // to save received answer

            Schnittstelle.Write(_tosend, 0, 6);

            int count = 0;
            // count is incremented before each comparison, so reaching 100000 means the 18 bytes
            // never arrived. In that case the reply is not read.
            do{} while (Schnittstelle.BytesToRead < 18 && ++count < 100000);
            if (count >= 100000)
                return false;
                // Reply bytes 2 to 15 line up with the written data bytes 6 to 19. Reply bytes 0–1
                // are column 0, which is never written.
                Schnittstelle.Read(_answer, 0, 18);

            // compare answer with sent data bytes
            for (int i = 0; i <= 13;i++)
                if (_answer[i+2]!=_sent[i+6] && _gruppe != 12)
                {                                            
                   failure = true;
                }
            if (failure==false)
                return true;
            else
                return false;
        }


        // get history from cdmr
        public string[] getHistory(int _anzahl)
        {
            // Up to 500 strings. Each history entry produces three strings, so slots beyond
            // 3×_anzahl, or after an early stop, remain null.
            string[] returnarray = new string[500];
            int it = 0;
            BytesToRead=new byte[4096];
            failure = false;
            timeoutcounter = 0;

            // The byte loop counter and the shared BytesToSend array require a prior getCDMRType
            // or Informationen_anfragen call, which creates that 6-byte array.
            for (byte index = 0; index < _anzahl; index++)
            {
                // Same selector telegram as Ereignislog_rücksetzen, with the entry index in
                // header2[1] and its checksum 211+index.
                byte checksum = (byte)(211 + index);
                byte[] header = { 27, 87, 15, 61, 0, 63 };
                byte[] header2;
                header2 = new byte[] { 0x00, index, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 42, checksum };
                
                // write to cdmr
                Schnittstelle.Write(header, 0, header.Length);
                Schnittstelle.Write(header2, 0, header2.Length);



                // Per entry, telegrams 227, 226 and 224 are read; the jump at the end of the loop
                // skips 225.
                byte up = 224;                                              //lower border

                // loop through log
                for (byte i = 227; (i >= up) && (failure == false); i--)
                {
                    BytesToSend[0] = 0x1B;
                    BytesToSend[1] = 0x52;
                    byte temp = 0x00;
                    BytesToSend[2] = i;
                    BytesToSend[3] = 0x3D;

                    byte prüfsummelsb = (byte)(BytesToSend[1] + BytesToSend[3]);
                    if (BytesToSend[1] + BytesToSend[3] > 255)
                    {
                        temp = (byte)((BytesToSend[1] + BytesToSend[3]) >> 8);
                    }
                    else
                    {
                        temp = 0x00;
                    }
                    byte prüfsummemsb = (byte)(BytesToSend[0] + BytesToSend[2] + temp);


                    BytesToSend[4] = prüfsummemsb;
                    BytesToSend[5] = prüfsummelsb;

                    // clear input buffer
                    if (Schnittstelle.BytesToRead > 0)
                        Schnittstelle.DiscardInBuffer();
                    // write to cdmr
                    Schnittstelle.Write(BytesToSend, 0, 6);
                    // wait for incoming answer
                    int count = 0;
                    // As in Informationen_anfragen, CDMR-62 answers telegram 224 with 22 bytes
                    // instead of 18.
                    if (i == 224 && Type == "CDMR-62")
                    {
                        count = 22;
                        while (Schnittstelle.BytesToRead < 22 && Type == "CDMR-62" && Schnittstelle.IsOpen == true)
                        {
                            timeoutcounter++;
                            if (timeoutcounter >= 100000)
                            {
                                failure = true;

                                break;
                            }
                        }
                    }
                    else
                    {
                        count = 18;
                        while (Schnittstelle.BytesToRead < 18 && (Type != "Kein CDMR verbunden" && Schnittstelle.IsOpen == true))
                        {
                            timeoutcounter++;
                            if (timeoutcounter >= 100000)
                            {
                                failure = true;
                                break;
                            }
                        }
                    }
                    timeoutcounter = 0;
                    //read answer into bytetosend
                    try
                    {
                        // Each reply is read into the start of BytesToRead and converted straight
                        // away, so the next telegram can overwrite it.
                        Schnittstelle.Read(BytesToRead, 0, count);
                    }
                    catch { index = Convert.ToByte(_anzahl);
                        // After a read error, index is set to _anzahl and i to 224. Following the
                        // decrements, both loops end, and the strings collected so far are
                        // returned.
                        i = 224;
                        continue;
                    }                 
                    // Decodes only the received bytes with the platform default encoding and
                    // strips zero characters.
                    returnarray[it] = System.Text.Encoding.Default.GetString(BytesToRead, 0, count);
                    returnarray[it] = returnarray[it].Replace("\0", "");
                    it++;

                    // skip telegram 225
                    if (i == 226)
                        i = 225;
                }
            }
            return returnarray;
        }




        /// <summary>
        /// Returns the internal array itself, so changes by the caller change the stored
        /// parameters. Rows stay null until empfangeParameter has filled them.
        /// </summary>
        public string[,] getParameter_plus()
        {
            return Parameter_plus;
        }

        public string[,] getParameter_gleich()
        {
            return Parameter_gleich;
        }

        public string[,] getParameter_minus()
        {
            return Parameter_minus;
        }
    }
}
