/*
 * Modal dialog that collects the input of one pipe transfer and turns it into the arguments of the
 * transfer call. For a read it needs a positive byte count and returns a zeroed buffer of that
 * size. For a write it takes bytes typed in hex and returns them with their count. For a control
 * pipe the setup packet field is enabled and must hold exactly eight hex bytes. GetInput shows the
 * dialog and writes its ref arguments only as each check passes. So when it returns false,
 * setupPacket may already hold the new packet even though the count or data was refused.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Melratia.renlavik_lib
{
    //*********************************************************************
    //*   FormTransfers asks for the input of a transfer: the number of 
    //*   bytes to read or the bytes to write (hex), and the setup packet 
    //*   (hex) of a control pipe transfer.
    //*********************************************************************
    public class FormTransfers : Form
    {
        private bool m_fRead;
        private bool m_isControlPipe;
        internal TextBox txtCount = new TextBox();
        internal TextBox txtData = new TextBox();
        internal TextBox txtSetupPacket = new TextBox();
        internal Button btOK = new Button();
        internal Button btCancel = new Button();

        public FormTransfers(bool fRead, bool isControlPipe)
        {
            m_fRead = fRead;
            m_isControlPipe = isControlPipe;
            Text = fRead ? "Read From Pipe" : "Write To Pipe";
            ClientSize = new Size(360, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;

            // Only one of txtCount and txtData is placed on the form; the other is never shown and
            // keeps empty text.
            AddField(fRead ? "Bytes to read :" : "Data to write (hex) :", fRead ? txtCount : txtData, 12);
            AddField("Setup packet (hex) :", txtSetupPacket, 44);
            // For other pipes the field is disabled, and GetInput never reads it.
            txtSetupPacket.Enabled = isControlPipe;

            btOK.Text = "OK";
            btOK.Location = new Point(180, 108);
            btOK.DialogResult = DialogResult.OK;
            btCancel.Text = "Cancel";
            btCancel.Location = new Point(270, 108);
            btCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(btOK);
            Controls.Add(btCancel);
            AcceptButton = btOK;
            CancelButton = btCancel;
        }

        private void AddField(string caption, TextBox box, int top)
        {
            Label label = new Label();
            label.Text = caption;
            label.Location = new Point(12, top + 3);
            label.Size = new Size(130, 20);
            box.Location = new Point(145, top);
            box.Size = new Size(200, 20);
            Controls.Add(label);
            Controls.Add(box);
        }

        //*********************************************************************
        //*   GetInput function is to show the form and read its input; false 
        //*   on Cancel or on input that it cannot read.
        //*********************************************************************
        public bool GetInput(ref uint dwBuffSize, ref byte[] buffer, ref byte[] setupPacket)
        {
            // ShowDialog blocks until OK or Cancel. Each button carries its DialogResult, which
            // closes the modal form. Closing with the window's close box also gives Cancel.
            if (ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            if (m_isControlPipe)
            {
                byte[] setup = HexToBytes(txtSetupPacket.Text);
                // A setup packet must be exactly 8 bytes. "80 06 00 01 00 00 12 00" passes; "80 06
                // 00" gives 3 bytes and is refused.
                if (setup == null || setup.Length != 8)
                {
                    return false;
                }
                setupPacket = setup;
            }

            if (m_fRead)
            {
                uint count;
                // The count is decimal, with surrounding whitespace trimmed. TryParse refuses
                // signs, letters and values above UInt32.MaxValue, and zero is refused after that.
                // "18" gives an 18-byte zeroed buffer.
                if (!UInt32.TryParse(txtCount.Text.Trim(), out count) || count == 0)
                {
                    return false;
                }
                dwBuffSize = count;
                buffer = new byte[count];
            }
            else
            {
                byte[] data = HexToBytes(txtData.Text);
                // An empty box gives a zero-length array rather than null, so both cases are
                // refused here.
                if (data == null || data.Length == 0)
                {
                    return false;
                }
                // The written count always equals the length of the parsed data, so the two cannot
                // disagree.
                dwBuffSize = (uint)data.Length;
                buffer = data;
            }
            return true;
        }

        // bytes written in hex, pairs of digits with or without spaces
        private static byte[] HexToBytes(string text)
        {
            // Only spaces are removed, so tabs, commas or a 0x prefix make a pair fail to parse.
            // "02 0G" becomes "020G"; the pair "0G" then fails and the whole result is null.
            string hex = text.Replace(" ", "");
            // An odd digit count cannot form whole bytes. "80 06 0" leaves 5 digits and gives
            // null.
            if (hex.Length % 2 != 0)
            {
                return null;
            }
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                // Pair i is read from characters 2i and 2i+1. "12AB" gives 0x12 and then 0xAB.
                if (!Byte.TryParse(hex.Substring(2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out bytes[i]))
                {
                    return null;
                }
            }
            return bytes;
        }
    }
}
