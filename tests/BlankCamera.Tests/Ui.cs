// Drives BlankCameraForm as a user would, under Mono and Xvfb with a window manager (../shared/NOTES.md).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BlankCamera.Tests
{
    static class Ui
    {
        //opens the main window as Program does, with these simulated cameras attached
        public static BlankCameraForm Start(string cameras)
        {
            Environment.SetEnvironmentVariable("LUCAM_STUB_CAMERAS", cameras);
            BlankCameraForm form = new BlankCameraForm();
            form.Show();
            Until(() => Form.ActiveForm == form);
            return form;
        }

        //lists the cameras and connects the one at this place in the list
        public static BlankCameraForm Connect(string cameras, int place)
        {
            BlankCameraForm form = Start(cameras);
            Assert.Empty(DropDown(form));
            Get<ComboBox>(form, "CameraSelectionCB").SelectedIndex = place;
            Assert.Empty(Click(form, "connectionBtn"));
            return form;
        }

        //opens and closes the camera list; returns what the dialogs said
        public static List<string> DropDown(Form form)
        {
            ComboBox list = Get<ComboBox>(form, "CameraSelectionCB");
            List<string> said = Do(() => list.DroppedDown = true);
            list.DroppedDown = false;
            return said;
        }

        public static T Get<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static string Status(Form form)
        {
            return Get<StatusStrip>(form, "statusStrip1").Items["lastActionTs"].Text;
        }

        public static IntPtr Camera(BlankCameraForm form)
        {
            return (IntPtr)typeof(BlankCameraForm).GetField("hcam", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static void Until(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        //does what the user does, closing each dialog that it opens; returns what the dialogs said
        public static List<string> Do(Action action)
        {
            List<string> said = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    said.Add(message != null ? (string)message.GetValue(dialog) : string.Join("\n", dialog.Controls.Cast<Control>().Select(c => c.Text)));
                    dialog.Close();
                }
            };
            timer.Start();
            try
            {
                action();
                Application.DoEvents();
            }
            finally
            {
                timer.Dispose();
            }
            return said;
        }

        public static List<string> Click(Form form, string button)
        {
            return Do(() => Get<Button>(form, button).PerformClick());
        }

        public static void Type(Form form, string box, string text)
        {
            Get<TextBox>(form, box).Text = text;
        }

        //the picture of the newest Capture or SnapShot window
        public static Bitmap Picture(string titled)
        {
            imageDisplay window = Application.OpenForms.OfType<imageDisplay>().Last();
            Assert.StartsWith(titled, window.Text);
            return (Bitmap)Get<PictureBox>(window, "imagePB").Image;
        }

        //mean red, green and blue over the columns from 0 to width
        public static double[] Means(Bitmap picture, int width)
        {
            double[] sums = new double[3];
            int count = 0;
            for (int y = 0; y < picture.Height; y += 2)
            {
                for (int x = 0; x < width; x += 2, count++)
                {
                    Color pixel = picture.GetPixel(x, y);
                    sums[0] += pixel.R;
                    sums[1] += pixel.G;
                    sums[2] += pixel.B;
                }
            }
            return sums.Select(sum => sum / count).ToArray();
        }
    }
}
