/*
 * Dialog that flattens every alternate setting of every interface of the device's active
 * configuration into one list box. Two parallel arrays map list row k back to its interface number
 * and setting number. Row 0 is preselected. After the dialog closes with OK, the caller reads the
 * chosen pair through GetChosenInterface and GetChosenSetting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Melratia.wdapi_dotnet;

namespace Melratia.renlavik_lib
{
    //*********************************************************************
    //*   FormChangeSettings lists the alternate settings of the device's 
    //*   interfaces and lets the user choose one.
    //*********************************************************************
    public class FormChangeSettings : Form
    {
        internal ListBox lbSettings = new ListBox();
        internal Button btOK = new Button();
        internal Button btCancel = new Button();
        private uint[] m_interfaces;
        private uint[] m_settings;

        public FormChangeSettings(ref RENLAVIK_Device pDev)
        {
            WDU_INTERFACE[] interfaces = pDev.GetInterfaces();
            // The arrays are sized by GetNumOfAlternateSettingsTotal, which sums dwNumAltSettings
            // over the same interfaces that the loop below walks. Example: interface 0 with 2
            // settings and interface 1 with 1 gives rows (0,0), (0,1), (1,0).
            m_interfaces = new uint[pDev.GetNumOfAlternateSettingsTotal()];
            m_settings = new uint[m_interfaces.Length];
            int index = 0;
            for (uint i = 0; i < interfaces.Length; i++)
            {
                for (uint j = 0; j < interfaces[i].dwNumAltSettings; j++)
                {
                    // index runs across all interfaces, so row numbers continue from one interface
                    // to the next instead of restarting at 0.
                    m_interfaces[index] = i;
                    m_settings[index] = j;
                    lbSettings.Items.Add(String.Format("Interface {0}, alternate setting {1}", i, j));
                    index++;
                }
            }

            Text = "Change Active Alternate Setting";
            ClientSize = new Size(300, 170);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            lbSettings.Location = new Point(12, 12);
            lbSettings.Size = new Size(276, 110);
            // Preselecting row 0 gives the Get methods a row to read even if the user never clicks
            // the list.
            lbSettings.SelectedIndex = 0;
            btOK.Text = "OK";
            btOK.Location = new Point(120, 135);
            btOK.DialogResult = DialogResult.OK;
            btCancel.Text = "Cancel";
            btCancel.Location = new Point(210, 135);
            btCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(lbSettings);
            Controls.Add(btOK);
            Controls.Add(btCancel);
            AcceptButton = btOK;
            CancelButton = btCancel;
        }

        public uint GetChosenInterface()
        {
            // Reads the interface of the selected row; GetChosenSetting reads the same row of the
            // other array, so the two always form one pair.
            return m_interfaces[lbSettings.SelectedIndex];
        }

        public uint GetChosenSetting()
        {
            return m_settings[lbSettings.SelectedIndex];
        }
    }
}
