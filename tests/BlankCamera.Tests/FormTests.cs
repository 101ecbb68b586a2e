/*
 * Checks each job of the main camera window by driving it through its own controls, the way a user
 * would. Each test picks the attached cameras through the LUCAM_STUB_CAMERAS variable, which
 * Ui.Start sets before the form is built. Ui.Do and Ui.Click return the text of every modal dialog
 * the action opened, closing them on a 50 ms timer, so an empty list means no error box appeared.
 * The camera's state is read back through the form's private hcam handle, and results are compared
 * with the boxes, the status strip and the captured pictures. Tests run one at a time because they
 * share the process-wide environment variable and Application.OpenForms.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lumenera.USB;
using Xunit;

namespace BlankCamera.Tests
{
    //each job of BlankCameraForm, driven through the window; the cameras are the stand-in's (stubs/Lumenera.USB)
    public class FormTests : IDisposable
    {
        /// <summary>
        /// Disposes every form still open, including preview and picture windows, so the next test
        /// finds none of them. Ui.Picture takes the last imageDisplay and the preview test expects
        /// a single PreviewForm, so leftover windows would break those lookups.
        /// </summary>
        public void Dispose()
        {
            foreach (Form window in Application.OpenForms.Cast<Form>().ToList())
            {
                window.Dispose();
            }
        }

        [Fact]
        public void Start_EnablesOnlyTheConnection()
        {
            BlankCameraForm form = Ui.Start("color");
            // Until a camera is connected, only the interface choice, the camera list and the
            // connect button are enabled.
            Assert.All(new[] { "usb2RB", "gigeRB", "CameraSelectionCB", "connectionBtn" }, name => Assert.True(Ui.Get<Control>(form, name).Enabled));
            Assert.All(new[] { "Properties_GB", "aboutBtn", "AutoExposureBtn", "wbBtn", "snapBtn", "captureBtn", "prevBtn" }, name => Assert.False(Ui.Get<Control>(form, name).Enabled));
            Assert.Equal("Load Blank Camera", Ui.Status(form));
        }

        [Fact]
        public void Interface_GigEListsMacAddressesAndUsbSerialNumbers()
        {
            BlankCameraForm form = Ui.Start("color");
            ComboBox list = Ui.Get<ComboBox>(form, "CameraSelectionCB");
            Ui.Get<RadioButton>(form, "gigeRB").PerformClick();
            Assert.Empty(Ui.DropDown(form));
            // The GigE line carries the same ID as the USB line, and its last two bytes, 0x7531,
            // equal 30001, the serial number that camera shows under USB.
            Assert.Equal(new object[] { "0x101 --> S/N: 02.00.00.00.75.31" }, list.Items.Cast<object>());
            Ui.Get<RadioButton>(form, "usb2RB").PerformClick();
            Assert.Empty(Ui.DropDown(form));
            Assert.Equal(new object[] { "0x101 --> S/N: 30001" }, list.Items.Cast<object>());
        }

        [Fact]
        public void ListCameras_ShowsEachAttachedCameraOrSaysThereIsNone()
        {
            BlankCameraForm form = Ui.Start("color,mono,color");
            ComboBox list = Ui.Get<ComboBox>(form, "CameraSelectionCB");
            Assert.Empty(Ui.DropDown(form));
            // The three entries in the variable give three lines in the same order, each with its
            // own ID and serial number, so a reordered or merged list fails here.
            Assert.Equal(new object[] { "0x101 --> S/N: 30001", "0x202 --> S/N: 30002", "0x103 --> S/N: 30003" }, list.Items.Cast<object>());
            Assert.Equal("Select a camera", Ui.Status(form));

            // Changing the variable after the form is open must still change what the next
            // drop-down finds, so the list is built again on each opening rather than once at
            // start.
            Environment.SetEnvironmentVariable("LUCAM_STUB_CAMERAS", " ");
            Assert.Equal(new[] { "ERROR: No Camera Connected" }, Ui.DropDown(form));
            Assert.Empty(list.Items);
        }

        [Fact]
        public void Connect_FillsTheBoxesFromTheCamera_AndDisconnectClosesIt()
        {
            BlankCameraForm form = Ui.Start("color");
            // Connecting before the list has been opened finds no selection, so an error dialog
            // appears instead of a camera handle.
            Assert.Equal(new[] { "Error: Sorry there is no camera found" }, Ui.Click(form, "connectionBtn"));

            form = Ui.Connect("color", 0);
            IntPtr hcam = Ui.Camera(form);
            Assert.True(Ui.Get<Control>(form, "Properties_GB").Enabled && Ui.Get<Control>(form, "captureBtn").Enabled);
            // These are the values a fresh colour camera reports on connect: a 640 by 480 frame at
            // offset 0,0, subsampling 1, exposure 10 and gain 1.
            Assert.Equal(new[] { "640", "480", "0", "0", "1", "1", "10", "1" },
                new[] { "Width_TB", "Heigth_TB", "XOffset_TB", "YOffset_TB", "SubX_TB", "SubY_TB", "Exposure_TB", "Gain_TB" }.Select(name => Ui.Get<TextBox>(form, name).Text));
            Assert.True(Ui.Get<RadioButton>(form, "Bit8_RB").Checked);
            Assert.False(Ui.Get<CheckBox>(form, "Binned_CB").Checked);

            // The same button disconnects once a camera is open, and no dialog should appear.
            Assert.Empty(Ui.Click(form, "connectionBtn"));
            Assert.False(Ui.Get<Control>(form, "Properties_GB").Enabled || Ui.Get<Control>(form, "captureBtn").Enabled);
            Assert.Equal("Closing Camera", Ui.Status(form));
            // The handle saved before disconnecting must be closed, so reading the format through
            // it has to throw.
            Assert.ThrowsAny<Exception>(() => api.GetFormat(hcam));
        }

        [Fact]
        public void Refresh_ReadsTheCameraBackIntoTheBoxes()
        {
            BlankCameraForm form = Ui.Connect("color", 0);
            IntPtr hcam = Ui.Camera(form);
            dll.LucamFrameFormat format = api.GetFormat(hcam);
            format.X = 64;
            format.Width = 320;
            format.SubSampleY = 4;
            format.PixelFormat = dll.LucamPixelFormat.PF_16;
            // Changing the format directly on the camera leaves the boxes showing the old values
            // until Refresh reads them again.
            Assert.True(dll.LucamSetFormat(hcam, ref format, 15f));
            api.SetProperty(hcam, dll.LucamProperty.EXPOSURE_MS, 25f);

            Assert.Empty(Ui.Click(form, "Refresh_Btn"));
            Assert.Equal(new[] { "64", "4", "25" }, new[] { "XOffset_TB", "SubY_TB", "Exposure_TB" }.Select(name => Ui.Get<TextBox>(form, name).Text));
            Assert.True(Ui.Get<RadioButton>(form, "Bit16_RB").Checked);
            Assert.Equal("Refresh Display", Ui.Status(form));
        }

        [Fact]
        public void Update_WritesTheBoxesToTheCamera_AndBinnedTurnsBinningOnAndOff()
        {
            BlankCameraForm form = Ui.Connect("color", 0);
            IntPtr hcam = Ui.Camera(form);
            Ui.Type(form, "Width_TB", "320");
            Ui.Type(form, "Heigth_TB", "240");
            Ui.Type(form, "YOffset_TB", "8");
            Ui.Type(form, "SubX_TB", "2");
            Ui.Type(form, "Exposure_TB", "20");
            Ui.Type(form, "Gain_TB", "2");
            Ui.Get<RadioButton>(form, "Bit16_RB").Checked = true;
            Assert.Empty(Ui.Click(form, "Update_Btn"));
            dll.LucamFrameFormat format = api.GetFormat(hcam);
            // Width, Y offset and X subsampling are checked in the frame format after Update.
            Assert.Equal(new[] { 320, 8, 2 }, new[] { format.Width, format.Y, format.SubSampleX });
            Assert.Equal(dll.LucamPixelFormat.PF_16, format.PixelFormat);
            Assert.Equal(new[] { 20f, 2f }, new[] { api.GetProperty(hcam, dll.LucamProperty.EXPOSURE_MS), api.GetProperty(hcam, dll.LucamProperty.GAIN) });
            Assert.Equal("Update Camera", Ui.Status(form));

            CheckBox binned = Ui.Get<CheckBox>(form, "Binned_CB");
            Assert.Empty(Ui.Do(() => binned.Checked = true));
            // Checking the box sets the binning flag in the format, which shows up in FlagsY;
            // clearing it leaves FlagsX zero.
            Assert.Equal(dll.LucamFrameFormatFlag.FFF_BINNING, api.GetFormat(hcam).FlagsY);
            Assert.Empty(Ui.Do(() => binned.Checked = false));
            Assert.Equal((dll.LucamFrameFormatFlag)0, api.GetFormat(hcam).FlagsX);
        }

        [Fact]
        public void Update_SaysWhichBoxIsWrong_AndKeepsThatSetting()
        {
            BlankCameraForm form = Ui.Connect("color", 0);
            IntPtr hcam = Ui.Camera(form);
            Ui.Type(form, "Width_TB", "wide");
            Ui.Type(form, "Exposure_TB", "");
            Ui.Type(form, "Gain_TB", "99");
            // Each setting is tried on its own, so one bad box does not stop the others: a
            // non-numeric width, an empty exposure and a gain of 99 that the camera refuses give
            // three errors in this order.
            Assert.Equal(new[] { "Error: Cannot set camera frame format.", "Error: Cannot set exposure.", "Error: Cannot set gain." }, Ui.Click(form, "Update_Btn"));
            // After the failures the camera still holds the values it had on connect: width 640,
            // exposure 10 and gain 1.
            Assert.Equal(640, api.GetFormat(hcam).Width);
            Assert.Equal(new[] { 10f, 1f }, new[] { api.GetProperty(hcam, dll.LucamProperty.EXPOSURE_MS), api.GetProperty(hcam, dll.LucamProperty.GAIN) });
        }

        [Fact]
        public void Preview_ShowsLiveFrames_ReopensOnUpdate_AndStopCloses()
        {
            BlankCameraForm form = Ui.Connect("color", 0);
            Assert.Empty(Ui.Click(form, "prevBtn"));
            PreviewForm preview = Application.OpenForms.OfType<PreviewForm>().Single();
            Ui.Until(() => preview.BackgroundImage != null);
            Image first = preview.BackgroundImage;
            // A new Image object, not just the first one, shows that frames keep arriving after
            // preview starts.
            Ui.Until(() => preview.BackgroundImage != first);
            Assert.Equal(new Size(640, 480), preview.BackgroundImage.Size);
            Assert.Equal("Stop", Ui.Get<Button>(form, "prevBtn").Text);

            Ui.Type(form, "SubY_TB", "2");
            Assert.Empty(Ui.Click(form, "Update_Btn"));
            // The preview window is looked up again because Update closes it and opens a new one,
            // so the earlier reference no longer shows frames.
            preview = Application.OpenForms.OfType<PreviewForm>().Single();
            Ui.Until(() => preview.BackgroundImage != null);
            // With Y subsampling 2 the height halves, 480 to 240, while the width stays 640.
            Assert.Equal(new Size(640, 240), preview.BackgroundImage.Size);

            Assert.Empty(Ui.Click(form, "prevBtn"));
            Assert.Empty(Application.OpenForms.OfType<PreviewForm>());
            Assert.Equal("Preview", Ui.Get<Button>(form, "prevBtn").Text);
        }

        [Fact]
        public void AutoExposure_BringsTheFrameMeanNear150()
        {
            BlankCameraForm form = Ui.Connect("color", 0);
            Assert.Empty(Ui.Click(form, "prevBtn"));
            Assert.Empty(Ui.Click(form, "AutoExposureBtn"));
            // Auto exposure writes the exposure it chose back into the box, and the box text must
            // match the camera value's ToString exactly.
            Assert.Equal(api.GetProperty(Ui.Camera(form), dll.LucamProperty.EXPOSURE_MS).ToString(), Ui.Get<TextBox>(form, "Exposure_TB").Text);
            Assert.Empty(Ui.Click(form, "captureBtn"));
            // The average of the red, green and blue means over the full 640 columns has to land
            // within 10 of 150.
            Assert.InRange(Ui.Means(Ui.Picture("Video_"), 640).Average(), 140, 160);
        }

        [Fact]
        public void WhiteBalance_MakesTheGreyPartsGrey_OnColourCamerasOnly()
        {
            BlankCameraForm form = Ui.Connect("color,mono", 0);
            Assert.Empty(Ui.Click(form, "prevBtn"));
            Assert.Empty(Ui.Click(form, "wbBtn"));
            ToolStripProgressBar progress = (ToolStripProgressBar)Ui.Get<StatusStrip>(form, "statusStrip1").Items["progressBarTS"];
            // After white balance the progress bar is left at 98 and hidden again.
            Assert.Equal(98, progress.Value);
            Assert.False(progress.Visible);
            Assert.Equal("White Balance", Ui.Status(form));
            Assert.Empty(Ui.Click(form, "captureBtn"));
            // Only the left 320 columns are sampled, and red and blue must each come within 3
            // percent of green there.
            double[] grey = Ui.Means(Ui.Picture("Video_"), 320);
            Assert.InRange(grey[0] / grey[1], 0.97, 1.03);
            Assert.InRange(grey[2] / grey[1], 0.97, 1.03);

            // Place 1 is the mono camera, so white balance stays disabled while auto exposure
            // stays available.
            form = Ui.Connect("color,mono", 1);
            Assert.Empty(Ui.Click(form, "prevBtn"));
            Assert.False(Ui.Get<Button>(form, "wbBtn").Enabled);
            Assert.True(Ui.Get<Button>(form, "AutoExposureBtn").Enabled);
        }

        [Fact]
        public void Capture_ShowsTheCurrentFrameAtItsSize_In8And16Bits()
        {
            BlankCameraForm form = Ui.Connect("color", 0);
            Assert.Empty(Ui.Click(form, "captureBtn"));
            Bitmap full = Ui.Picture("Video_");
            Assert.Equal(new Size(640, 480), full.Size);
            Assert.Equal("Grab video Frame", Ui.Status(form));

            Ui.Type(form, "SubX_TB", "2");
            Ui.Type(form, "SubY_TB", "4");
            Ui.Get<RadioButton>(form, "Bit16_RB").Checked = true;
            Assert.Empty(Ui.Click(form, "Update_Btn"));
            Assert.Empty(Ui.Click(form, "captureBtn"));
            Bitmap small = Ui.Picture("Video_");
            // Subsampling 2 across and 4 down turns 640 by 480 into 640/2 = 320 by 480/4 = 120.
            Assert.Equal(new Size(320, 120), small.Size);
            // Both pictures are sampled across their full width, so the means cover the same scene
            // and must agree within 3 levels per channel between 8 and 16 bits.
            double[] fullMeans = Ui.Means(full, 640), smallMeans = Ui.Means(small, 320);
            Assert.All(Enumerable.Range(0, 3), c => Assert.InRange(smallMeans[c] - fullMeans[c], -3, 3));
            // Red has to exceed blue by more than 20, so a picture with red and blue swapped
            // fails.
            Assert.True(fullMeans[0] > fullMeans[2] + 20);
        }

        [Fact]
        public void Snapshot_TakesTheExposureTypedInTheBox()
        {
            BlankCameraForm form = Ui.Connect("color", 0);
            Ui.Type(form, "Exposure_TB", "3");
            Assert.Empty(Ui.Click(form, "snapBtn"));
            double dim = Ui.Means(Ui.Picture("Snapshot_"), 640).Average();
            Ui.Type(form, "Exposure_TB", "6");
            Assert.Empty(Ui.Click(form, "snapBtn"));
            double bright = Ui.Means(Ui.Picture("Snapshot_"), 640).Average();
            // Doubling the typed exposure from 3 to 6 has to roughly double the mean brightness,
            // within a factor of 1.8 to 2.2.
            Assert.InRange(bright / dim, 1.8, 2.2);
            // The snapshot uses the typed exposure without storing it on the camera, which still
            // reports its connect value of 10.
            Assert.Equal(10f, api.GetProperty(Ui.Camera(form), dll.LucamProperty.EXPOSURE_MS));
            Assert.Equal("Take snapshot", Ui.Status(form));

            Ui.Type(form, "Gain_TB", "high");
            // A gain that cannot be parsed stops the snapshot with a single error.
            Assert.Equal(new[] { "Error: Cannot read exposure or gain" }, Ui.Click(form, "snapBtn"));
            // The wait cursor has to be turned off again even when the snapshot fails.
            Assert.False(form.UseWaitCursor);
        }

        [Fact]
        public void About_ShowsTheSelectedCamera()
        {
            BlankCameraForm form = Ui.Connect("color,mono", 1);
            // Exactly one dialog has to open, and its text is returned for the checks below.
            string about = Assert.Single(Ui.Click(form, "aboutBtn"));
            // The camera number counts from one, so place 1 in the list is shown as Camera #2.
            Assert.Contains("Camera #2", about);
            Assert.Contains("Camera ID: 0x202", about);
            Assert.Contains("S/N: 30002", about);
            Assert.Equal("About Blank Camera", Ui.Status(form));
        }
    }
}
