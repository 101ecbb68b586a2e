/*
 * Shows the version details of one open camera in a fixed-size dialog. The caller sets
 * cameraHandle and cameraIndex before showing it; on load the label is filled from
 * api.QueryVersion, or with the exception's message if that call throws.
 */
using System;
using System.Windows.Forms;
using Lumenera.USB;

namespace BlankCamera
{
    public partial class AboutForm : Form
    {
        public IntPtr cameraHandle = IntPtr.Zero;
        public int cameraIndex = 0;

        public AboutForm()
        {
            InitializeComponent();
        }

        //show the connected camera and its versions
        private void AboutForm_Load(object sender, EventArgs e)
        {
            try
            {
                dll.LucamVersion version = api.QueryVersion(cameraHandle);
                // The hex fields print in upper case with no leading zeros: a value of 255 shows
                // as 0xFF.
                cameraLbl.Text = string.Format("Camera #{0}\nCamera ID: 0x{1:X}\nS/N: {2}\nFirmware: 0x{3:X}\nFPGA: 0x{4:X}\nDriver: 0x{5:X}\nAPI: 0x{6:X}",
                    cameraIndex, version.CameraId, version.SerialNumber, version.Firmware, version.Fpga, version.Driver, version.Api);
            }
            catch (Exception ex)
            {
                cameraLbl.Text = string.Format("Camera #{0}\n{1}", cameraIndex, ex.Message);
            }
        }
    }
}
