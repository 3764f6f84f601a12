/*
 * Drives a USB-attached signal generator from the form's controls. Each action builds a Packet,
 * and Execute sends it through the shared static USBWrapper and reads back one reply, checking
 * both transfer lengths. The device is opened in SignalGen_Load and closed in
 * SignalGen_FormClosing, so every handler depends on Load having opened it first. Picking a
 * waveform resets the FPGA, initialises writing, uploads a 2048-byte table in 32-byte chunks and
 * starts generation. The track bars send a new amplitude or frequency word on each scroll.
 */
using System;
using System.Text;
using System.Windows.Forms;
using USB;
using System.Diagnostics;

namespace SignalGen
{
    public partial class frmSignalGen : Form
    {
        /// <summary>
        /// Wire format: byte 0 is the command, byte 1 the payload length, then the payload. The
        /// length is cast to a byte, so only payloads of up to 255 bytes keep a correct length
        /// field.
        /// </summary>
        class Packet
        {
            public enum eType
            {
                GET_VERSION = 0,
                INITWRITE=3,
                WRITERAM=4,
                STARTGEN=5,
                MANCLK=6,
                FPGAHARDRESET=7,
		SETDAC = 8,
                RESET = 255,
            }
            public eType Type;
            public byte[] Data;
            public byte[] GetData()
            {
              byte[] buf = new byte[Data.Length + 2];
              buf[0] = (byte)Type;
              buf[1] = (byte)Data.Length;
              Array.Copy(Data, 0, buf, 2, Data.Length);
              return buf;
            }
            /// <summary>
            /// Reads the length from buf[1]; Array.Copy throws if buf holds fewer than 2 + that
            /// many bytes.
            /// </summary>
            public void SetData(byte[] buf)
            {
                Type = (eType)buf[0];
                Data = new byte[buf[1]];
                Array.Copy(buf, 2, Data, 0, Data.Length);
            }
        }
        public frmSignalGen()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        static USBWrapper uw;
        /// <summary>
        /// Sends one packet and blocks for one reply. The reply buffer is 64 bytes, so a reply
        /// whose length byte exceeds 62 makes SetData throw before the length check runs. Any
        /// mismatch between the byte count written and the packet length, or between the count read
        /// and the declared reply size, throws ApplicationException.
        /// </summary>
        static Packet Execute(Packet packet)
        {
            byte[] buf1 = packet.GetData();
            byte[] buf2 = new byte[64];
            Packet retPack = new Packet();
            short n1 = uw.Write(buf1, 100);
            if (n1 != buf1.Length)
            {
                Console.WriteLine("Send Error");
                throw new ApplicationException("Packet Send Error");
            }
            short n2 = uw.Read(ref buf2, 100);
            retPack.SetData(buf2);
            if (n2 != retPack.Data.Length + 2)
            {
                Console.WriteLine("Receive Error");
                throw new ApplicationException("Packet Receive Error");
            }
            return retPack;
        }

        private void SignalGen_Load(object sender, EventArgs e)
        {
            uw = new USBWrapper();
            short retval;
            // A nonzero return means the open failed; the exception then escapes from Load and uw
            // stays unopened.
            retval = uw.Open
             (0, "vid_04d8&pid_000c", "\\MCHP_EP1", "\\MCHP_EP1", false);
            if (retval != 0)
            {
                Console.WriteLine("Could not open USB Device!");
                throw new ApplicationException("Could not open USB Device");
            }

            // Setting Checked raises rbSine_CheckedChanged, so the sine table is uploaded and
            // generation started at startup.
            rbSine.Checked = true;
        }

        private void SignalGen_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Assumes Load created uw; if Load threw before assigning it, this dereferences null.
            uw.Close();
        }

        private void btnInitWrite_Click(object sender, EventArgs e)
        {
            Packet packet = new Packet();
            packet.Type = Packet.eType.INITWRITE;
            packet.Data = new byte[2];
            packet.Data[0] = 0xff;
            packet.Data[1] = 0xff;
            Debug.WriteLine("Sent InitCount: " + BitConverter.ToString(packet.GetData()).Replace('-',' '));
            Packet retPacket = Execute(packet);           
            Debug.WriteLine("Received : " + BitConverter.ToString(retPacket.GetData()).Replace('-',' '));
        }

        private void btnWriteRam_Click(object sender, EventArgs e)
        {
            Byte[] rambuf = new byte[2048];
            // The hard reset and init write must precede the upload, which starts the RAM at its
            // first address.
            FpgaHardReset();
            FpgaInitWrite();

            // If no waveform is checked, the table stays all zeros.
            if (rbSine.Checked)
            {
                for (int i = 0; i < 2048; i++)
                {
                    // 0.17578125 equals 360/2048, so the table holds exactly one sine period.
                    // Scaling by 127 around 128 gives 1..255; for example, i = 512 is 90 degrees
                    // and gives 255.
                    rambuf[i] = (byte)(System.Math.Sin(Math.PI * (0.17578125 * i) / 180) * 127 + 128);
                }
            }
            if (rbSquare.Checked)
            {
                for (int i = 0; i < 2048; i++)
                {
                    rambuf[i] = (byte)((i < 1024) ? 5 : 250);
                }
            }
            if (rbSaw.Checked)
            {
                for (int i = 0; i < 2048; i++)
                {
                    // Ramps from 0 up to 255 (i = 2047 gives 255.875, truncated to 255).
                    rambuf[i] = (byte)(i * 0.125);
                }
            }
            // 2048 / 32 = 64 WRITERAM packets, each 34 bytes on the wire.
            for (int i = 0; i < 2048; i = i + 32)
            {
                WriteRam32(rambuf, i);
            }
        }
        void WriteRam32(byte[] data, int start)
        {
            Packet packet = new Packet();
            packet.Type = Packet.eType.WRITERAM;
            packet.Data = new byte[32];
            Array.Copy(data, start, packet.Data, 0, 32);
            Debug.WriteLine("Sent WriteRam: " + BitConverter.ToString(packet.GetData()).Replace('-', ' '));
            Packet retPacket = Execute(packet);
            Debug.WriteLine("Received : " + BitConverter.ToString(retPacket.GetData()).Replace('-', ' '));
        }
        private void btnClk_Click(object sender, EventArgs e)
        {
            Packet packet = new Packet();
            packet.Type = Packet.eType.MANCLK;
            packet.Data = new byte[1];
            Debug.WriteLine("Sent Clock: " + BitConverter.ToString(packet.GetData()).Replace('-', ' '));
            Packet retPacket = Execute(packet);
            Debug.WriteLine("Received : " + BitConverter.ToString(retPacket.GetData()).Replace('-', ' '));
        }
        private void btnStartGen_Click(object sender, EventArgs e)
        {
            Packet packet = new Packet();
            packet.Type = Packet.eType.STARTGEN;
            packet.Data = new byte[7];

            // Fine and coarse are sent as 16-bit values, low byte first; for example, coarse 8192
            // becomes 00 20.
            packet.Data[0] = (byte)(trbFine.Value % 256);
            packet.Data[1] = (byte)(trbFine.Value / 256);
            packet.Data[2] = (byte)(trbCoarse.Value % 256);
            packet.Data[3] = (byte)(trbCoarse.Value / 256);
            packet.Data[4] = 0;
            packet.Data[5] = 0;
            packet.Data[6] = 0;
            Debug.WriteLine("Sent Clock: " + BitConverter.ToString(packet.GetData()).Replace('-', ' '));
            Packet retPacket = Execute(packet);
            Debug.WriteLine("Received : " + BitConverter.ToString(retPacket.GetData()).Replace('-', ' '));
        }
        void FpgaHardReset()
        {
            Packet packet = new Packet();
            packet.Type = Packet.eType.FPGAHARDRESET;
            packet.Data = new byte[2];

            packet.Data[0] = 1;
            packet.Data[1] = 0;
            Debug.WriteLine("Sent Hard Reset: " + BitConverter.ToString(packet.GetData()).Replace('-',' '));
            Packet retPacket = Execute(packet);
            Debug.WriteLine("Received : " + BitConverter.ToString(retPacket.GetData()).Replace('-',' '));
        }
        void FpgaInitWrite()
        {
            Packet packet = new Packet();
            packet.Type = Packet.eType.INITWRITE;
            packet.Data = new byte[2];
            packet.Data[0] = 0xff;
            packet.Data[1] = 0xff;
            Debug.WriteLine("Sent InitWrite: " + BitConverter.ToString(packet.GetData()).Replace('-',' '));
            Packet retPacket = Execute(packet);
            Debug.WriteLine("Received : " + BitConverter.ToString(retPacket.GetData()).Replace('-',' '));
        }

        private void trbAmp_Scroll(object sender, EventArgs e)
        {
          Packet packet = new Packet();
          packet.Type = Packet.eType.SETDAC;
          packet.Data = new byte[3];
          packet.Data[0] = 1;
          // The amplitude is sent high byte first after a leading 1; the maximum, 4095, becomes 0F
          // FF.
          packet.Data[1] = (byte)(trbAmp.Value / 256);
          packet.Data[2] = (byte)(trbAmp.Value % 256);
          Debug.WriteLine("Sent InitWrite: " + BitConverter.ToString(packet.GetData()).Replace('-', ' '));
          Packet retPacket = Execute(packet);
          Debug.WriteLine("Received : " + BitConverter.ToString(retPacket.GetData()).Replace('-', ' '));
        }

        /// <summary>
        /// In a radio group, both the button that loses the check and the one that gains it raise
        /// CheckedChanged. These handlers do not test Checked, so one switch runs the sequence
        /// twice. btnWriteRam_Click repeats the init write itself.
        /// </summary>
        private void rbSine_CheckedChanged(object sender, EventArgs e)
        {
            btnInitWrite_Click(sender, e);
            btnWriteRam_Click(sender, e);
            btnStartGen_Click(sender, e);
        }

        private void rbSaw_CheckedChanged(object sender, EventArgs e)
        {
            btnInitWrite_Click(sender, e);
            btnWriteRam_Click(sender, e);
            btnStartGen_Click(sender, e);
        }

        private void rbSquare_CheckedChanged(object sender, EventArgs e)
        {
            btnInitWrite_Click(sender, e);
            btnWriteRam_Click(sender, e);
            btnStartGen_Click(sender, e);
        }

        private void trbCoarse_Scroll(object sender, EventArgs e)
        {
            SetFreq();
        }

        /// <summary>
        /// Sends the same STARTGEN command as btnStartGen_Click, but also shows the resulting
        /// frequency. cs = coarse * 65536 + fine forms a 32-bit tuning word, and fout = 25 MHz * cs
        /// / 2^32. With the default coarse 1296 and fine 16385, cs is 84951041 and fout is about
        /// 494480 Hz. One coarse step is about 381.47 Hz; one fine step is about 0.0058 Hz. The
        /// maximum cs, 536936447, fits in an int.
        /// </summary>
        private void SetFreq()
        {
            Packet packet = new Packet();
            packet.Type = Packet.eType.STARTGEN;
            packet.Data = new byte[7];

            // GetBytes follows machine byte order; on little-endian hosts bytes 0 and 1 match the
            // % and / split in btnStartGen_Click. Both values fit in 16 bits, so the upper bytes
            // are dropped.
            byte[] coarseBytes = BitConverter.GetBytes(trbCoarse.Value);
            byte[] fineBytes = BitConverter.GetBytes(trbFine.Value);
            packet.Data[0] = fineBytes[0];
            packet.Data[1] = fineBytes[1];
            packet.Data[2] = coarseBytes[0];
            packet.Data[3] = coarseBytes[1];
            int cs = trbCoarse.Value * 0x10000 + trbFine.Value;
            double fc = 25000000.0;
            double fout = fc / 0x100000000 * cs;
            label5.Text = "Freq: " + fout.ToString();
            
            packet.Data[4] = 0;
            packet.Data[5] = 0;
            packet.Data[6] = 0;
            Debug.WriteLine("Sent Clock: " + BitConverter.ToString(packet.GetData()).Replace('-', ' '));
            Packet retPacket = Execute(packet);
            Debug.WriteLine("Received : " + BitConverter.ToString(retPacket.GetData()).Replace('-', ' '));
        }
        private void trbFine_Scroll(object sender, EventArgs e)
        {
            SetFreq();
        }

    }
}
