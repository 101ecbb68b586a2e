/*
 * Displays one raw camera frame at full pixel size in a scrolling window. The SDK converts the
 * frame to 24-bit pixels, which are copied into a locked bitmap that the picture box shows. If
 * conversion fails, an error box appears and the window stays empty.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Lumenera.USB;

namespace BlankCamera
{
    public partial class imageDisplay : Form
    {
        //shows a raw frame of the camera at full size, turned into 24-bit colour
        public imageDisplay(IntPtr hcam, string title, byte[] buffer, int width, int height, dll.LucamPixelFormat pixelFormat, dll.LucamConversion conversion)
        {
            InitializeComponent();
            this.Text = title;

            byte[] rgb = new byte[width * height * 3];
            if (!dll.LucamConvertFrameToRgb24(hcam, rgb, buffer, width, height, pixelFormat, ref conversion))
            {
                MessageBox.Show("Error: Cannot convert frame", "Blank Camera", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            Bitmap image = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BitmapData data = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            for (int row = 0; row < height; row++)
            {
                // Rows are copied one at a time because a bitmap row is padded to a multiple of 4
                // bytes. A 641-pixel row holds 1923 bytes of data but has a Stride of 1924.
                Marshal.Copy(rgb, row * width * 3, data.Scan0 + row * data.Stride, width * 3);
            }
            image.UnlockBits(data);
            imagePB.Image = image;
        }
    }
}
