/*
 * Shows one attached device as a tab page with a single-selection list of its pipes. Row i of the
 * list always matches element i of the device's GetPipes array. The pipe that was last selected is
 * kept as the active pipe, which callers read through GetActivePipe. The list is built in the
 * constructor and rebuilt by UpdateAlternateSettings after the device has reloaded its pipes. Each
 * rebuild selects row 0, the control pipe, so the active pipe never stays on a pipe of the old
 * setting. The form reference is used only to trace and to refresh the form's buttons.
 */
using System;
using System.Windows.Forms;

using fennera;

namespace Melratia.renlavik_lib
{
    //*********************************************************************
    //*   DeviceTabPage shows an attached device and lists its pipes: 
    //*   index 0 the control pipe, then the pipes of the active settings.
    //*********************************************************************
    public class DeviceTabPage : TabPage
    {
        private renlavik m_form;
        private RENLAVIK_Device m_device;
        private RENLAVIK_Pipe m_activePipe;
        private ListView lvPipes = new ListView();

        public DeviceTabPage(ref renlavik form, ref RENLAVIK_Device pDev)
        {
            m_form = form;
            m_device = pDev;
            Text = pDev.DeviceDescription();

            lvPipes.Dock = DockStyle.Fill;
            lvPipes.View = View.Details;
            lvPipes.FullRowSelect = true;
            // With HideSelection off, the selected row stays highlighted while focus is elsewhere,
            // so the active pipe stays visible.
            lvPipes.HideSelection = false;
            lvPipes.MultiSelect = false;
            lvPipes.Columns.Add("Pipe", 60, HorizontalAlignment.Left);
            lvPipes.Columns.Add("Type", 140, HorizontalAlignment.Left);
            lvPipes.SelectedIndexChanged += new EventHandler(lvPipes_SelectedIndexChanged);
            Controls.Add(lvPipes);

            FillPipeList();
        }

        private void FillPipeList()
        {
            lvPipes.Items.Clear();
            foreach (RENLAVIK_Pipe pipe in m_device.GetPipes())
            {
                // The pipe number is shown in hex without padding, so pipe 129 shows as "0x81" and
                // pipe 0 as "0x0".
                ListViewItem item = new ListViewItem(String.Format("0x{0:X}", pipe.GetPipeNum()));
                item.SubItems.Add(pipe.GetPipeType());
                lvPipes.Items.Add(item);
            }
            // Row 0 always exists because ReadPipes always puts the control pipe first.
            // Reselecting it after every rebuild keeps m_activePipe from naming a pipe of the old
            // list.
            SetPipeListView(0);
        }

        private void lvPipes_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // When the selection is cleared, the count is 0 and the previous active pipe is kept,
            // not cleared.
            if (lvPipes.SelectedIndices.Count > 0)
            {
                // The selected row number is used directly as the array index, which works only
                // because FillPipeList added the rows in GetPipes order.
                m_activePipe = m_device.GetPipes()[lvPipes.SelectedIndices[0]];
            }
        }

        //*********************************************************************
        //*   SetPipeListView function is to select pipe i; false when the 
        //*   device has no such pipe.
        //*********************************************************************
        public bool SetPipeListView(int i)
        {
            RENLAVIK_Pipe[] pipes = m_device.GetPipes();
            // Bounds check. With only the control pipe, SetPipeListView(1) returns false and
            // leaves the active pipe and the selection unchanged.
            if (i < 0 || i >= pipes.Length)
            {
                return false;
            }
            m_activePipe = pipes[i];
            // MultiSelect is off, so selecting row i also drops the old selection.
            lvPipes.Items[i].Selected = true;
            return true;
        }

        public RENLAVIK_Device GetUsbDev()
        {
            return m_device;
        }

        public RENLAVIK_Pipe GetActivePipe()
        {
            return m_activePipe;
        }

        public uint GetActivePipeNum()
        {
            // m_activePipe is already set by the constructor's FillPipeList, so it is not null
            // here.
            return m_activePipe.GetPipeNum();
        }

        //*********************************************************************
        //*   UpdateAlternateSettings function is to list the pipes of the 
        //*   device's new active settings.
        //*********************************************************************
        public void UpdateAlternateSettings()
        {
            // The list is refilled first so that the traced pipe count and the button refresh both
            // see the pipes of the new setting.
            FillPipeList();
            m_form.TraceMsg(String.Format("{0}: the active settings have {1} pipes", m_device.DeviceDescription(), m_device.GetPipes().Length));
            m_form.btActiveAltSetChange_Update(this);
            m_form.UpdateButtons();
        }
    }
}
