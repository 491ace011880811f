/*
 * A fixed-size modal About dialog whose label lists the steps for updating the projector's
 * firmware with the wizard. It has no logic beyond its layout, and its only button closes it with
 * DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melratia.renlavik_lib
{
    //*********************************************************************
    //*   fmHelpMsg is the About dialog: how to use the wizard.
    //*********************************************************************
    public class fmHelpMsg : Form
    {
        internal Label lblHelp = new Label();
        internal Button btOK = new Button();

        public fmHelpMsg()
        {
            Text = "About RenlaVik Firmware Update Wizard";
            ClientSize = new Size(420, 190);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            // A fixed dialog has nothing to resize, so both boxes are hidden.
            MaximizeBox = false;
            MinimizeBox = false;

            lblHelp.Location = new Point(12, 12);
            // The label wraps the long fourth step inside its 396-pixel width. The 130-pixel
            // height must hold all the wrapped lines, or the last ones are cut off.
            lblHelp.Size = new Size(396, 130);
            lblHelp.Text = "RenlaVik Firmware Update Wizard" + Environment.NewLine + Environment.NewLine +
                "1. Connect the projector to power." + Environment.NewLine +
                "2. Connect the projector to this computer with the USB cable." + Environment.NewLine +
                "3. Click Next: the wizard finds the projector and checks its model." + Environment.NewLine +
                "4. Click Next to install the firmware. Do not unplug the projector until the wizard has finished.";
            btOK.Text = "OK";
            btOK.Location = new Point(170, 152);
            btOK.DialogResult = DialogResult.OK;
            Controls.Add(lblHelp);
            Controls.Add(btOK);
            // No CancelButton is set, so Escape does not close the dialog; Enter and the close box
            // do.
            AcceptButton = btOK;
        }
    }
}
