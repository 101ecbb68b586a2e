/*
 * Window that the camera's live video is drawn into. The caller sets CameraHandle before showing
 * it; Shown starts display streaming to this form's own handle and reports a failure in a message
 * box, and FormClosing stops the stream.
 */
using System;
using System.Windows.Forms;
using Lumenera.USB;

namespace BlankCamera
{
    public partial class PreviewForm : Form
    {
        public PreviewForm()
        {
            InitializeComponent();
        }

        public IntPtr CameraHandle { get; set; }

        //the camera streams its live video into this window until it closes
        private void PreviewForm_Shown(object sender, EventArgs e)
        {
            try
            {
                api.StreamVideoControl(CameraHandle, dll.LucamStreamMode.START_DISPLAY, this.Handle);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Blank Camera", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        private void PreviewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The returned bool is discarded, so the form closes whether or not stopping succeeds.
            dll.LucamStreamVideoControl(CameraHandle, dll.LucamStreamMode.STOP_STREAMING, this.Handle);
        }
    }
}
