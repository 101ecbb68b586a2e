/*
 * Runs a Windows Forms front end for one camera at a time, driven through the api wrappers and the
 * raw dll calls. The drop-down lists the cameras on the chosen interface, and the connect button
 * opens the selected one into hcam. Every later handler uses that handle, and isMono, set on
 * connect, decides whether colour controls and per-channel gains apply. Button captions double as
 * state: "Connect"/"Disconnect" and "Preview"/"Stop" are compared as strings to decide which
 * branch runs, so renaming them changes behaviour. RefreshScreen copies camera settings into the
 * text boxes, and UpdateCamera writes the boxes back to the camera.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Lumenera.USB;

namespace BlankCamera
{
    public partial class BlankCameraForm : Form
    {
        #region Constructor
        public BlankCameraForm()
        {
            InitializeComponent();
        }
        #endregion
        #region Class Variables

        /// <summary>
        /// Handle of the open camera; IntPtr.Zero means none is open. It is set only in
        /// connectionBtn_Click and passed to the preview and image windows, so it must stay valid
        /// while they use it.
        /// </summary>
        IntPtr hcam = IntPtr.Zero;
        private int captureCounter = 0;
        private int snapshotCounter = 0;
        /// <summary>
        /// Created on each preview start and closed on each stop; it is only meaningful while
        /// prevBtn reads "Stop".
        /// </summary>
        PreviewForm myPreview;

        /// <summary>
        /// Recomputed on every connect from the camera's colour format; it gates the white balance
        /// button and makes snapshots use unity colour gains.
        /// </summary>
        private bool isMono = false;

        #endregion
        #region Connection

        //set the connect button text to above connection text or the disconnection text
        private void connectionBtn_Click(object sender, EventArgs e)
        {
            // The list is only filled when the drop-down opens, so an empty list means no
            // enumeration has found a camera yet.
            if (CameraSelectionCB.Items.Count == 0)
            {
                MessageBox.Show("Error: Sorry there is no camera found");
                return;
            }
            // The caption is the connection state: "Connect" means no camera is open, anything
            // else means hcam holds an open handle.
            if (connectionBtn.Text == "Connect")
            {
                try
                {

                    // List entries are added in enumeration order, so SelectedIndex + 1 gives the
                    // same 1-based camera number that the drop-down passes to
                    // LgcamGetIPConfiguration.
                    hcam = api.CameraOpen(CameraSelectionCB.SelectedIndex + 1);
                    connectionBtn.Text = "Disconnect";
                    //check if the camera is mono
                    dll.LucamColorFormat colorFormat = (dll.LucamColorFormat)api.GetProperty(hcam, dll.LucamProperty.COLOR_FORMAT);
                    // Reset before testing, because the field may still hold the previous camera's
                    // value.
                    isMono = false;
                    if (colorFormat == dll.LucamColorFormat.MONOCHROME)
                    {
                        isMono = true;
                        // Applied only to monochrome cameras, before the controls are enabled.
                        api.SetProperty(hcam, dll.LucamProperty.PROP_BAYER_ALGORITHM, 2.0f);
                        
                    }
                    Properties_GB.Enabled = true;
                    aboutBtn.Enabled = true;
                    snapBtn.Enabled = true;
                    prevBtn.Enabled = true;
                    captureBtn.Enabled = true;
                    // The camera and interface choices are locked while a camera is open, so the
                    // selection cannot change under a live handle.
                    CameraSelectionCB.Enabled = false;
                    usb2RB.Enabled = false;
                    gigeRB.Enabled = false;
                    // Fills the settings boxes from the camera so Update and Snapshot start from
                    // its current values rather than leftover text.
                    RefreshScreen();
                    // Only the status text differs between the two byte orders; nothing else in
                    // this form depends on it.
                    if (api.IsFormatLittleEndian(hcam))
                    {
                        lastActionTs.Text = "Openning Camera Little Endian";
                    }
                    else
                    {
                        lastActionTs.Text = "Openning Camera Big Endian";
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while opening or reading properties lands here, but controls
                    // enabled before the failing call stay enabled and the caption may already
                    // read "Disconnect".
                    MessageBox.Show(ex.Message, "Blank Camera", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                try
                {
                    Properties_GB.Enabled = false;
                    aboutBtn.Enabled = false;
                    snapBtn.Enabled = false;
                    captureBtn.Enabled = false;
                    prevBtn.Enabled = false;
                    CameraSelectionCB.Enabled = true;
                    usb2RB.Enabled = true;
                    gigeRB.Enabled = true;
                    // These two are only enabled while a preview runs, so they are turned off here
                    // as well as in prevBtn_Click.
                    AutoExposureBtn.Enabled = false;
                    wbBtn.Enabled = false;
                    // A running preview is stopped first through its own handler, so the preview
                    // window that was given hcam is closed before the handle is released.
                    if (prevBtn.Text == "Stop")
                    {
                        prevBtn_Click(sender, e);
                    }
                    api.CameraClose(hcam);
                    // Zeroing the handle marks the form as having no open camera.
                    hcam = IntPtr.Zero;
                    connectionBtn.Text = "Connect";
                    lastActionTs.Text = "Closing Camera";
                }
                catch
                {
                    MessageBox.Show("Error while trying to close Camera", "Blank Camera", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }

        }
        #endregion

        #region Initialization

        private void CameraSelectionCB_DropDown(object sender, EventArgs e)
        {
            int numCameras = 0;
            string myStr, sn = string.Empty;
            // Cleared before the count check, so with no camera the list stays empty and
            // connectionBtn_Click reports it.
            CameraSelectionCB.Items.Clear();
            numCameras = dll.LucamNumCameras();
            if (numCameras <= 0) //if nothing it will let the user know no camera is connected
            {
                myStr = "ERROR: No Camera Connected";
                MessageBox.Show(myStr, "Camera Connection", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            // The loop below indexes this array up to numCameras, so it must hold at least as many
            // entries as LucamNumCameras reported.
            dll.LucamVersion[] iVer = api.EnumCameras();
            CameraSelectionCB.Items.Clear();

            Form.ActiveForm.Cursor = Cursors.WaitCursor;

            // Output buffers for the GigE configuration call; only mac is shown, as six bytes.
            byte[] mac = new byte[6];
            byte[] mac2 = new byte[6];
            dll.LgcamIPConfiguration cameraIPConfig = new dll.LgcamIPConfiguration();
            dll.LgcamIPConfiguration myCameraIpConfig = new dll.LgcamIPConfiguration();


            for (int i = 0; i < numCameras; i++)
            {
                // The interface radio button decides the identifier shown: the MAC address for
                // GigE, the serial number otherwise.
                if (gigeRB.Checked)
                {
                    dll.LgcamGetIPConfiguration(i + 1, mac, ref cameraIPConfig, mac2, ref myCameraIpConfig);
                    // Each byte is shown as two upper-case hex digits joined by dots, for example
                    // bytes 0x00,0x1A,... give "00.1A....".
                    sn = string.Format("{0:X2}.{1:X2}.{2:X2}.{3:X2}.{4:X2}.{5:X2}", mac[0], mac[1], mac[2], mac[3], mac[4], mac[5]);
                }
                else
                {
                    sn = iVer[i].SerialNumber.ToString();
                }

                // Each entry reads like "0x49 --> S/N: " followed by the identifier;
                // connectionBtn_Click uses only the entry's position, never its text.
                myStr = string.Format("0x{0:X} --> S/N: ", iVer[i].CameraId);
                myStr += sn;
                CameraSelectionCB.Items.Add(myStr);
            }

            Form.ActiveForm.Cursor = Cursors.Default;
            lastActionTs.Text = "Select a camera";
        }

        #endregion

        /// <summary>
        /// Disables every camera-dependent control until a connection succeeds, and hides the
        /// progress bar that only the white balance routine shows.
        /// </summary>
        private void BlankCameraForm_Load(object sender, EventArgs e)
        {
            hcam = IntPtr.Zero;
            aboutBtn.Enabled = false;
            AutoExposureBtn.Enabled = false;
            wbBtn.Enabled = false;
            snapBtn.Enabled = false;
            captureBtn.Enabled = false;
            prevBtn.Enabled = false;
            Properties_GB.Enabled = false;
            lastActionTs.Text = "Load Blank Camera";
            progressBarTS.Visible = false;
        }

        /// <summary>
        /// Toggles the preview: the caption "Stop" means a preview window is open. UpdateCamera and
        /// the disconnect path also call this to stop and restart the preview.
        /// </summary>
        private void prevBtn_Click(object sender, EventArgs e)
        {
            if (prevBtn.Text == "Stop")
            {
                prevBtn.Text = "Preview";
                lastActionTs.Text = "Disable Preview";
                // Auto white balance and auto exposure are offered only while the preview runs.
                wbBtn.Enabled = false;
                AutoExposureBtn.Enabled = false;
                myPreview.Close();
            }
            else
            {
                myPreview = new PreviewForm();
                prevBtn.Text = "Stop";
                lastActionTs.Text = "Enable Preview";
                // White balance is never enabled for monochrome cameras.
                if (!isMono)
                {
                    wbBtn.Enabled = true;
                }
                AutoExposureBtn.Enabled = true;
                // The handle is assigned before Show so the preview window has it when it opens.
                myPreview.CameraHandle = hcam;
                myPreview.Show();
                // Keeps the main form in front of the newly shown preview window.
                this.BringToFront();
            }
        }

        /// <summary>
        /// Grabs one video frame at the current format and opens it in a new imageDisplay window.
        /// </summary>
        private void captureBtn_Click(object sender, EventArgs e)
        {

            byte[] buffer;
            int bufSize = 0;
            dll.LucamConversion conversion = new dll.LucamConversion();
            dll.LucamFrameFormat myFrame = new dll.LucamFrameFormat();

            try
            {
                // The current video format decides both the buffer size and the image dimensions
                // passed on.
                myFrame = api.GetFormat(hcam); 

            }
            catch
            {
                MessageBox.Show("Error: Cannot Get video format", "Blank Camera", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                lastActionTs.Text = "try to Grab video Frame";
                return;
            }
            // One byte per pixel of the subsampled image: a 1280x1024 frame with subsampling 2
            // gives 640 x 512 = 327,680 bytes.
            bufSize = (myFrame.Width / myFrame.SubSampleX) * (myFrame.Height / myFrame.SubSampleY); //this is for 8-bits
            if (myFrame.PixelFormat == dll.LucamPixelFormat.PF_16)
            {
                // Two bytes per pixel for 16-bit data, so the same example needs 655,360 bytes.
                bufSize *= 2; //this is for 16-bits
            }
            buffer = new byte[bufSize];

            // Asks for exactly one frame, written into buffer; a false return shows an error and
            // opens no window.
            if (!dll.LucamTakeVideo(hcam, 1, buffer))
            {
                MessageBox.Show("Error: Cannot Grab video frame", "Blank Camera", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                lastActionTs.Text = "try to Grab video Frame";
                return;
            }

            

            // Sensor colour correction with nearest-neighbour demosaicing is how imageDisplay is
            // told to turn the raw buffer into a viewable image.
            conversion.CorrectionMatrix = dll.LucamCorrectionMatrix.CM_SENSOR_COLOR;
            conversion.DemosaicMethod = dll.LucamDemosaicMethod.DEMOSAIC_NEAREST_NEIGHBOR;

            // The window title gets the current time so repeated captures are told apart; the
            // dimensions are the subsampled ones used for the buffer.
            imageDisplay newWnd = new imageDisplay(hcam, "Video_" + DateTime.Now.ToString(), buffer, myFrame.Width / myFrame.SubSampleX, myFrame.Height / myFrame.SubSampleY, myFrame.PixelFormat, conversion);
            captureCounter++;
            newWnd.Width = 640;
            newWnd.Height = 480;
            newWnd.AutoScroll = true;

            newWnd.Show();
            this.BringToFront();
            lastActionTs.Text = "Grab video Frame";
        }

        /// <summary>
        /// Takes a single snapshot using the live frame geometry together with the exposure and
        /// gain typed in the form, then shows it in a new window. Every early return clears
        /// UseWaitCursor, which is set at the start.
        /// </summary>
        private void snapBtn_Click(object sender, EventArgs e)
        {
            byte[] buffer;
            int bufSize = 0;
            dll.LucamConversion conversion = new dll.LucamConversion();
            dll.LucamFrameFormat myFrame = new dll.LucamFrameFormat();
            dll.LucamSnapshot mySS = new dll.LucamSnapshot();

            this.UseWaitCursor = true;

            try
            {
                myFrame = api.GetFormat(hcam);
            } 
            catch
            {
                MessageBox.Show("Error: Cannot Get video format", "Blank Camera", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                lastActionTs.Text = "try to get video Frame";
                this.UseWaitCursor = false;
                return;
            }
            //snapshot properties
            try
            {
                // Exposure and gain come from the text boxes, not the camera, so typed values
                // apply even before Update is pressed; text that is not a number makes
                // Convert.ToSingle throw and lands in the catch below.
                mySS.Exposure = Convert.ToSingle(Exposure_TB.Text);
                mySS.ExposureDelay = 0f;
                // The snapshot format is copied field by field from the video format so the
                // snapshot has the same region, subsampling, binning and pixel depth as the live
                // stream.
                mySS.Format.BinningX = myFrame.BinningX;
                mySS.Format.BinningY = myFrame.BinningY;
                mySS.Format.FlagsX = myFrame.FlagsX;
                mySS.Format.FlagsY = myFrame.FlagsY;
                mySS.Format.Height = myFrame.Height;
                mySS.Format.PixelFormat = myFrame.PixelFormat;
                mySS.Format.SubSampleX = myFrame.SubSampleX;
                mySS.Format.SubSampleY = myFrame.SubSampleY;
                mySS.Format.Width = myFrame.Width;
                mySS.Format.X = myFrame.X;
                mySS.Format.Y = myFrame.Y;     
                mySS.Gain = Convert.ToSingle(Gain_TB.Text);
            }
            catch
            {
                MessageBox.Show("Error: Cannot read exposure or gain", "Blank Camera", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                lastActionTs.Text = "try to read exposure or gain";
                this.UseWaitCursor = false;
                return;
            }
            mySS.ShutterType = dll.LucamShutterType.SHUTTER_NORMAL;
            mySS.StrobeDelay = 0f;
            mySS.StrobeFlags = 0;
            mySS.Timeout = 5000f;
            mySS.UseHwTrigger = false;

            // Colour cameras reuse their current per-channel gains, such as those left by white
            // balance; monochrome cameras get 1.0 on every channel.
            if (!isMono)
            {
                try
                {
                    mySS.GainBlue = api.GetProperty(hcam, dll.LucamProperty.GAIN_BLUE);
                    mySS.GainGrn1 = api.GetProperty(hcam, dll.LucamProperty.GAIN_GREEN1);
                    mySS.GainGrn2 = api.GetProperty(hcam, dll.LucamProperty.GAIN_GREEN2);
                    mySS.GainRed = api.GetProperty(hcam, dll.LucamProperty.GAIN_RED);
                }
                catch (Exception)
                {

                    MessageBox.Show("Error: Cannot Get Color gain from camera", "Blank Camera", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    lastActionTs.Text = "try to get Color Gain";
                    this.UseWaitCursor = false;
                    return;
                }
            }
            else
            {
                mySS.GainBlue = 1.0f;
                mySS.GainGrn1 = 1.0f;
                mySS.GainGrn2 = 1.0f;
                mySS.GainRed = 1.0f;
            }

            // Same size rule as captureBtn_Click, applied to the snapshot's copied format.
            bufSize = (mySS.Format.Width / mySS.Format.SubSampleX) * (mySS.Format.Height / mySS.Format.SubSampleY);
            if (myFrame.PixelFormat == dll.LucamPixelFormat.PF_16)
            {
                bufSize *= 2;
            }

            buffer = new byte[bufSize];

            // The structure is passed by ref, and the frame is written into buffer; a false return
            // shows an error and opens no window.
            if (!dll.LucamTakeSnapshot(hcam, ref mySS, buffer))
            {
                MessageBox.Show("Error: Cannot take snapshot", "Blank Camera", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                lastActionTs.Text = "try to take snapshot";
                this.UseWaitCursor = false;
                return;
            }

            conversion.CorrectionMatrix = dll.LucamCorrectionMatrix.CM_SENSOR_COLOR;
            conversion.DemosaicMethod = dll.LucamDemosaicMethod.DEMOSAIC_NEAREST_NEIGHBOR;

            // Width, height and pixel format come from the snapshot format, which here equals the
            // video format it was copied from.
            imageDisplay newWnd = new imageDisplay(hcam, "Snapshot_" + DateTime.Now.ToString(), buffer, mySS.Format.Width / mySS.Format.SubSampleX, mySS.Format.Height / mySS.Format.SubSampleY, mySS.Format.PixelFormat, conversion);
            snapshotCounter++;
            newWnd.Width = 640;
            newWnd.Height = 480;
            newWnd.AutoScroll = true;
            newWnd.Show();
            this.BringToFront();
            lastActionTs.Text = "Take snapshot";

            this.UseWaitCursor = false;
        }

        /// <summary>
        /// Runs three one-shot auto white balances, then three digital white balances, then one
        /// more checked digital pass, advancing the progress bar once per call. Every exit path
        /// hides the bar and restores both cursors.
        /// </summary>
        private void wbBtn_Click(object sender, EventArgs e)
        {
            this.UseWaitCursor = true;
            Form.ActiveForm.Cursor = Cursors.WaitCursor;

            progressBarTS.Enabled = true;
            progressBarTS.Minimum = 0;
            progressBarTS.Maximum = 100;
            progressBarTS.Value = 0;
            // Integer division gives a step of 100 / 7 = 14; the seven PerformStep calls (3 + 3 +
            // 1) bring the bar to 98.
            progressBarTS.Step = (progressBarTS.Maximum / 7);
            progressBarTS.Visible = true;

            dll.LucamFrameFormat myFrame;

            try
            {
                // The frame region read here is the area the digital white balance works over.
                myFrame = api.GetFormat(hcam);
            }
            catch
            {
                MessageBox.Show("Error: Cannot Get video format", "Blank Camera", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                lastActionTs.Text = "try to Read frame format";
                progressBarTS.Visible = false;
                this.UseWaitCursor = false;
                Form.ActiveForm.Cursor = Cursors.Default;
                return;
            }

            try
            {
                for (int i = 0; i < 3; i++)
                {
                    // Each pass is followed by a half-second pause, so the two loops together take
                    // about three seconds.
                    api.OneShotAutoWhiteBalance(hcam);
                    progressBarTS.PerformStep();
                    Thread.Sleep(500);
                }

                for (int i = 0; i < 3; i++)
                {
                    // The return value is ignored inside this loop; only the final call below is
                    // checked.
                    dll.LucamDigitalWhiteBalance(hcam, myFrame.X, myFrame.Y, myFrame.Width, myFrame.Height);
                    progressBarTS.PerformStep();
                    Thread.Sleep(500);
                }
            }
            catch
            {
                MessageBox.Show("Error: Cannot perform white balance", "Blank Camera", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                lastActionTs.Text = "try todo White Blance";
                progressBarTS.Visible = false;
                this.UseWaitCursor = false;
                Form.ActiveForm.Cursor = Cursors.Default;
                return;
            }

            // This last pass is the only one whose result decides between the error path and
            // success.
            if (!dll.LucamDigitalWhiteBalance(hcam, myFrame.X, myFrame.Y, myFrame.Width, myFrame.Height))
            {
                MessageBox.Show("Error: Cannot perform Digital white balance", "Blank Camera", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                lastActionTs.Text = "try todo Digital White Blance";
                progressBarTS.Visible = false;
                this.UseWaitCursor = false;
                Form.ActiveForm.Cursor = Cursors.Default;
                return;
            }

            lastActionTs.Text = "White Balance";
            progressBarTS.PerformStep();
            progressBarTS.Visible = false;
            progressBarTS.Enabled = false;
            this.UseWaitCursor = false;
            Form.ActiveForm.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs three one-shot auto exposures half a second apart and then copies the resulting
        /// exposure into the text box.
        /// </summary>
        private void AutoExposureBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The format itself is discarded; the call only confirms the camera responds
                // before auto exposure starts.
                api.GetFormat(hcam);
            }
            catch
            {
                MessageBox.Show("Error: Cannot Get video format", "Blank Camera", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                lastActionTs.Text = "try to Read frame format";
                return;
            }

            try
            {
                for (int i = 0; i < 3; i++)
                {
                    // The same target value is passed on all three passes.
                    api.OneShotAutoExposure(hcam, 150.0);
                    Thread.Sleep(500);
                }
            }
            catch
            {
                MessageBox.Show("Error: Cannot perform Auto Exposure", "Blank Camera", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                lastActionTs.Text = "try to perform Auto Exposure";
                return;
            }

            try
            {
                // Writing the new exposure back means a later Update or Snapshot uses the value
                // auto exposure found, not the old text.
                Exposure_TB.Text = api.GetProperty(hcam, dll.LucamProperty.EXPOSURE_MS).ToString();
                lastActionTs.Text = "Auto Exposure";
            }
            catch
            {
                MessageBox.Show("Error: Cannot read exposure", "Blank Camera", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                lastActionTs.Text = "try to read Exposure";
            }
        }

        private void aboutBtn_Click(object sender, EventArgs e)
        {
            AboutForm newWnd = new AboutForm();
            newWnd.cameraHandle = hcam;
            // The same 1-based camera number used when the camera was opened.
            newWnd.cameraIndex = CameraSelectionCB.SelectedIndex + 1;
            // Shown modally, so the status text changes only after the dialog closes.
            newWnd.ShowDialog();
            lastActionTs.Text = "About Blank Camera";
        }

        /// <summary>
        /// Switches the library to the interface of the checked radio button, unchecks the other,
        /// and clears the combo box text so an entry from the other interface is not left on
        /// display. On failure it returns without changing either button.
        /// </summary>
        private void usb2RB_CheckedChanged(object sender, EventArgs e)
        {
            if (usb2RB.Checked)
            {
                if (!dll.LucamSelectExternInterface(dll.LucamExternalInterface.EXTERN_INTERFACE_USB))
                {
                    MessageBox.Show("ERROR: Cannot Change to USB 2.0 Interface.");
                    return;
                }
                gigeRB.Checked = false;
                CameraSelectionCB.ResetText();
            }

            // Tested after the USB branch, so with both checked the USB branch has already
            // unchecked GigE and this is skipped.
            if (gigeRB.Checked)
            {
                if (!dll.LucamSelectExternInterface(dll.LucamExternalInterface.EXTERN_INTERFACE_LGIGE))
                {
                    MessageBox.Show("ERROR: Cannot Change to GiGe 2.0 Interface.");
                    return;
                }
                usb2RB.Checked = false;
                CameraSelectionCB.ResetText();
            }
        }

        private void Bit8_RB_CheckedChanged(object sender, EventArgs e)
        {
         
        }

        /// <summary>
        /// Copies frame format, exposure and gain from the camera into the text boxes. Each read
        /// has its own try block, so one failing read still lets the others fill their boxes.
        /// </summary>
        private void RefreshScreen()
        {
            dll.LucamFrameFormat myFrame = new dll.LucamFrameFormat();
            //Read frame format
            try
            {
                myFrame = api.GetFormat(hcam);

                Width_TB.Text = myFrame.Width.ToString();
                Heigth_TB.Text = myFrame.Height.ToString();
                XOffset_TB.Text = myFrame.X.ToString();
                YOffset_TB.Text = myFrame.Y.ToString();
                SubX_TB.Text = myFrame.SubSampleX.ToString();
                SubY_TB.Text = myFrame.SubSampleY.ToString();

                // All three controls are cleared first, so a pixel format other than 8 or 16 bits
                // leaves neither button checked.
                Bit8_RB.Checked = false;
                Bit16_RB.Checked = false;
                Binned_CB.Checked = false;
                if (myFrame.PixelFormat == dll.LucamPixelFormat.PF_8)
                {
                    Bit8_RB.Checked = true;
                }
                if (myFrame.PixelFormat == dll.LucamPixelFormat.PF_16)
                {
                    Bit16_RB.Checked = true;
                }
                // Binned is shown only when both axes use binning; binning on one axis alone
                // leaves the box unchecked.
                if ((myFrame.FlagsX == dll.LucamFrameFormatFlag.FFF_BINNING) & (myFrame.FlagsY == dll.LucamFrameFormatFlag.FFF_BINNING))
                {
                    Binned_CB.Checked = true;
                }

            }
            catch
            {
                MessageBox.Show("Error: Cannot read frame format", "Blank Camera", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

            //read exposure
            try
            {
                Exposure_TB.Text = api.GetProperty(hcam, dll.LucamProperty.EXPOSURE_MS).ToString();
            }
            catch
            {
                MessageBox.Show("Error: Cannot read exposure from camera", "Blank Camera", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

            //read gain
            try
            {
                Gain_TB.Text = api.GetProperty(hcam, dll.LucamProperty.GAIN).ToString();
            }
            catch
            {
                MessageBox.Show("Error: Cannot read gain from camera", "Blank Camera", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Writes the text box values back to the camera: first the frame format, with the preview
        /// stopped around it, then exposure and gain, each in its own try block so one bad value
        /// does not stop the others.
        /// </summary>
        private void UpdateCamera()
        {
            bool stop = false;
            float framerate = 0f;
            dll.LucamFrameFormat myFrame = new dll.LucamFrameFormat();
            try
            {
                // Starting from the camera's current format keeps fields the form does not edit,
                // such as the binning counts, at their present values.
                myFrame = api.GetFormat(hcam);
            }
            catch
            {
                MessageBox.Show("Error: Cannot read frame format", "Blank Camera", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

            // A running preview is stopped before the format change and restarted afterwards; stop
            // remembers that it was running.
            if (prevBtn.Text == "Stop")
            {
                stop = true;
                prevBtn_Click(this, null);
            }

            //Set frame format
            try
            {
                // Any text that is not a valid number throws here and is reported by the catch
                // below, and the format is then not sent.
                myFrame.Width = Convert.ToInt32(Width_TB.Text);
                myFrame.Height = Convert.ToInt32(Heigth_TB.Text);
                myFrame.X = Convert.ToInt32(XOffset_TB.Text);
                myFrame.Y = Convert.ToInt32(YOffset_TB.Text);
                myFrame.SubSampleX = Convert.ToInt16(SubX_TB.Text);
                myFrame.SubSampleY = Convert.ToInt16(SubY_TB.Text);

                // 8-bit is the default; 16-bit is used only when its button is checked.
                myFrame.PixelFormat = dll.LucamPixelFormat.PF_8;
                if (Bit16_RB.Checked)
                {
                    myFrame.PixelFormat = dll.LucamPixelFormat.PF_16;
                }
                if (Binned_CB.Checked)
                {
                    myFrame.FlagsX = dll.LucamFrameFormatFlag.FFF_BINNING;
                    myFrame.FlagsY = dll.LucamFrameFormatFlag.FFF_BINNING;
                }
                else
                {
                    // Clearing both flags turns binning off on both axes.
                    myFrame.FlagsX = myFrame.FlagsY = 0;
                }
                // The current frame rate is read and passed back unchanged, so only the format
                // changes.
                framerate = api.GetFrameRate(hcam);
                if (!dll.LucamSetFormat(hcam, ref myFrame, framerate))
                {
                    MessageBox.Show("Error: Cannot set camera frame format.", "Blank Camera", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            catch
            {
                MessageBox.Show("Error: Cannot set camera frame format.", "Blank Camera", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            // The preview is restarted whether or not the format was accepted, and it gets a new
            // PreviewForm.
            if (stop)
            {
                stop = false;
                prevBtn_Click(this, null);
            }

            //set the exposure
            try
            {
                // Exposure and gain are set after the preview restarts and are tried even if
                // setting the format failed.
                api.SetProperty(hcam, dll.LucamProperty.EXPOSURE_MS, Convert.ToSingle(Exposure_TB.Text));
            }
            catch
            {
                MessageBox.Show("Error: Cannot set exposure.", "Blank Camera", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            //set the gain
            try
            {
                api.SetProperty(hcam, dll.LucamProperty.GAIN, Convert.ToSingle(Gain_TB.Text));
            }
            catch
            {
                MessageBox.Show("Error: Cannot set gain.", "Blank Camera", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Pushes the edited settings to the camera.
        /// </summary>
        private void Update_Btn_Click(object sender, EventArgs e)
        {
            UpdateCamera();
            lastActionTs.Text = "Update Camera";
        }

        /// <summary>
        /// Reloads the text boxes from the camera, discarding any unsent edits.
        /// </summary>
        private void Refresh_Btn_Click(object sender, EventArgs e)
        {
            RefreshScreen();
            lastActionTs.Text = "Refresh Display";
        }

    }
}
