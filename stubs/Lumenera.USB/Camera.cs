// Stand-in for the cameras behind the camera SDK (a device, not rebuilt): simulates the cameras that the
// environment variable LUCAM_STUB_CAMERAS names, read when they are counted: a comma list of "color" and
// "mono" (unset: one of each; empty: none). Each camera looks at a fixed synthetic scene, lit with a warm
// colour cast: the left half is a grey ramp from dark at the top to light at the bottom, the right half
// four coloured patches. A pixel's brightness follows exposure x gain x the colour gain of its Bayer colour.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Lumenera.USB
{
    internal class Camera
    {
        public const int SensorWidth = 640, SensorHeight = 480;
        static readonly float[] Light = { 1.0f, 0.8f, 0.55f }; //red, green, blue
        static readonly float[,] Patches = { { 0.8f, 0.3f, 0.2f }, { 0.3f, 0.7f, 0.3f }, { 0.2f, 0.3f, 0.8f }, { 0.7f, 0.7f, 0.2f } };
        static readonly int[] SiteColor = { 0, 1, 1, 2 }; //Bayer sites R, G1, G2, B
        //min, max, default
        static readonly Dictionary<dll.LucamProperty, float[]> Ranges = new Dictionary<dll.LucamProperty, float[]>
        {
            { dll.LucamProperty.EXPOSURE_MS, new[] { 0.01f, 1000f, 10f } },
            { dll.LucamProperty.GAIN, new[] { 0.25f, 16f, 1f } },
            { dll.LucamProperty.GAIN_RED, new[] { 0.25f, 8f, 1f } },
            { dll.LucamProperty.GAIN_GREEN1, new[] { 0.25f, 8f, 1f } },
            { dll.LucamProperty.GAIN_GREEN2, new[] { 0.25f, 8f, 1f } },
            { dll.LucamProperty.GAIN_BLUE, new[] { 0.25f, 8f, 1f } },
            { dll.LucamProperty.COLOR_FORMAT, new[] { 0f, 1f, 1f } },
            { dll.LucamProperty.PROP_BAYER_ALGORITHM, new[] { 0f, 3f, 0f } },
        };

        public static dll.LucamExternalInterface Interface = dll.LucamExternalInterface.EXTERN_INTERFACE_USB;
        static List<Camera> attached;
        static readonly Dictionary<IntPtr, Camera> open = new Dictionary<IntPtr, Camera>();
        static int lastHandle;

        public dll.LucamVersion Version;
        public dll.LucamFrameFormat Format;
        public float FrameRate = 15f;
        readonly Dictionary<dll.LucamProperty, float> properties = new Dictionary<dll.LucamProperty, float>();
        Timer streamTimer;
        Control display;

        Camera(int index, bool mono)
        {
            // Here the version numbers are fixed constants and the serial number counts up from
            // the camera's position in the list, whereas the SDK reports what each device holds.
            Version = new dll.LucamVersion { CameraId = (mono ? 0x200 : 0x100) + index, SerialNumber = 30000 + index, Firmware = 0x0302, Fpga = 0x0105, Driver = 0x0600, Api = 0x0600 };
            Format = new dll.LucamFrameFormat { Width = SensorWidth, Height = SensorHeight, SubSampleX = 1, SubSampleY = 1, BinningX = 1, BinningY = 1 };
            foreach (KeyValuePair<dll.LucamProperty, float[]> range in Ranges)
            {
                properties[range.Key] = range.Value[2];
            }
            if (mono)
            {
                properties[dll.LucamProperty.COLOR_FORMAT] = (float)dll.LucamColorFormat.MONOCHROME;
            }
        }

        public static List<Camera> Count()
        {
            attached = new List<Camera>();
            foreach (string name in (Environment.GetEnvironmentVariable("LUCAM_STUB_CAMERAS") ?? "color,mono").Split(','))
            {
                if (name.Trim() != "")
                {
                    attached.Add(new Camera(attached.Count + 1, name.Trim() == "mono"));
                }
            }
            return attached;
        }

        public static List<Camera> Attached
        {
            get { return attached ?? Count(); }
        }

        //1-based index; IntPtr.Zero for a bad one
        public static IntPtr Open(int index)
        {
            if (index < 1 || index > Attached.Count)
            {
                return IntPtr.Zero;
            }
            IntPtr handle = new IntPtr(++lastHandle);
            open[handle] = Attached[index - 1];
            return handle;
        }

        public static bool Close(IntPtr handle)
        {
            Camera cam = Find(handle);
            if (cam != null)
            {
                cam.Stream(null);
            }
            return open.Remove(handle);
        }

        public static Camera Find(IntPtr handle)
        {
            Camera cam;
            open.TryGetValue(handle, out cam);
            return cam;
        }

        public static bool Fits(dll.LucamFrameFormat f)
        {
            short[] subsamples = { 1, 2, 4, 8 };
            return f.X >= 0 && f.Y >= 0 && f.X + f.Width <= SensorWidth && f.Y + f.Height <= SensorHeight
                && Array.IndexOf(subsamples, f.SubSampleX) >= 0 && Array.IndexOf(subsamples, f.SubSampleY) >= 0
                && f.Width >= f.SubSampleX && f.Height >= f.SubSampleY && Enum.IsDefined(typeof(dll.LucamPixelFormat), f.PixelFormat);
        }

        public static int Bytes(int width, int height, dll.LucamPixelFormat pixelFormat)
        {
            return width * height * (pixelFormat == dll.LucamPixelFormat.PF_16 ? 2 : 1);
        }

        public static int Bytes(dll.LucamFrameFormat f)
        {
            return Bytes(f.Width / f.SubSampleX, f.Height / f.SubSampleY, f.PixelFormat);
        }

        public bool IsMono
        {
            get { return properties[dll.LucamProperty.COLOR_FORMAT] == (float)dll.LucamColorFormat.MONOCHROME; }
        }

        public float Get(dll.LucamProperty property)
        {
            return properties[property];
        }

        //fails for a value out of range
        public bool Set(dll.LucamProperty property, float value)
        {
            float[] range = Ranges[property];
            if (!(value >= range[0] && value <= range[1]))
            {
                return false;
            }
            properties[property] = value;
            return true;
        }

        public float[] ColorGains()
        {
            return new[] { Get(dll.LucamProperty.GAIN_RED), Get(dll.LucamProperty.GAIN_GREEN1), Get(dll.LucamProperty.GAIN_GREEN2), Get(dll.LucamProperty.GAIN_BLUE) };
        }

        static float Reflectance(int x, int y, int color)
        {
            if (x < SensorWidth / 2)
            {
                return 0.2f + 0.6f * y / SensorHeight;
            }
            return Patches[(y * 2 / SensorHeight) * 2 + (x - SensorWidth / 2) * 2 / (SensorWidth / 2), color];
        }

        //Bayer site (0 R, 1 G1, 2 G2, 3 B) of the frame's pixel i, j
        static int Site(int i, int j)
        {
            return (j % 2) * 2 + i % 2;
        }

        //brightness from 0 to 1 of the frame's pixel i, j
        float Sample(dll.LucamFrameFormat f, int i, int j, float exposure, float gain, float[] colorGains)
        {
            int x = f.X + i * f.SubSampleX, y = f.Y + j * f.SubSampleY;
            float light;
            if (IsMono)
            {
                light = (Reflectance(x, y, 0) * Light[0] + Reflectance(x, y, 1) * Light[1] + Reflectance(x, y, 2) * Light[2]) / 3;
            }
            else
            {
                int color = SiteColor[Site(i, j)];
                light = Reflectance(x, y, color) * Light[color] * colorGains[Site(i, j)];
            }
            return Math.Min(1f, light * exposure * gain / 10f);
        }

        //8 bits, or 16 bits little endian; a Bayer mosaic on colour cameras
        public void Render(dll.LucamFrameFormat f, float exposure, float gain, float[] colorGains, byte[] buffer, int offset)
        {
            int width = f.Width / f.SubSampleX, height = f.Height / f.SubSampleY;
            for (int j = 0; j < height; j++)
            {
                for (int i = 0; i < width; i++)
                {
                    float v = Sample(f, i, j, exposure, gain, colorGains);
                    int k = j * width + i;
                    if (f.PixelFormat == dll.LucamPixelFormat.PF_16)
                    {
                        int v16 = (int)(v * 65535 + 0.5f);
                        buffer[offset + 2 * k] = (byte)v16;
                        buffer[offset + 2 * k + 1] = (byte)(v16 >> 8);
                    }
                    else
                    {
                        buffer[offset + k] = (byte)(v * 255 + 0.5f);
                    }
                }
            }
        }

        public void TakeVideo(byte[] buffer, int offset)
        {
            Render(Format, Get(dll.LucamProperty.EXPOSURE_MS), Get(dll.LucamProperty.GAIN), ColorGains(), buffer, offset);
        }

        //nearest-neighbour demosaic, or grey on monochrome cameras; 16 bits are scaled down to 8
        public void ToRgb24(byte[] src, int width, int height, dll.LucamPixelFormat pixelFormat, byte[] dest)
        {
            int step = pixelFormat == dll.LucamPixelFormat.PF_16 ? 2 : 1;
            Func<int, int, byte> raw = (i, j) => src[(j * width + i) * step + step - 1];
            for (int j = 0; j < height; j++)
            {
                for (int i = 0; i < width; i++)
                {
                    // Every pixel of a 2x2 cell takes blue from the cell's lower right sample,
                    // green from its upper right and red from its upper left, in blue-green-red
                    // byte order. For 16 bits, only the high byte of each little-endian pair is
                    // read. The demosaic method and correction matrix that a caller passes never
                    // reach this code, whereas the SDK applies them.
                    int bx = i & ~1, by = j & ~1, nx = Math.Min(bx + 1, width - 1), ny = Math.Min(by + 1, height - 1);
                    int k = (j * width + i) * 3;
                    dest[k] = IsMono ? raw(i, j) : raw(nx, ny);
                    dest[k + 1] = IsMono ? raw(i, j) : raw(nx, by);
                    dest[k + 2] = IsMono ? raw(i, j) : raw(bx, by);
                }
            }
        }

        //sets the exposure so that the frame's mean brightness (of 255) comes near the target
        public void AutoExposure(double target)
        {
            float exposure = Get(dll.LucamProperty.EXPOSURE_MS), gain = Get(dll.LucamProperty.GAIN);
            float[] colorGains = ColorGains();
            int width = Format.Width / Format.SubSampleX, height = Format.Height / Format.SubSampleY;
            double sum = 0;
            for (int j = 0; j < height; j++)
            {
                for (int i = 0; i < width; i++)
                {
                    sum += Sample(Format, i, j, exposure, gain, colorGains) * 255;
                }
            }
            float[] range = Ranges[dll.LucamProperty.EXPOSURE_MS];
            double wanted = sum > 0 ? exposure * target * width * height / sum : range[1];
            Set(dll.LucamProperty.EXPOSURE_MS, (float)Math.Max(range[0], Math.Min(range[1], wanted)));
        }

        //sets the colour gains so that the red, green and blue means of the grey parts within the area come out equal
        public bool WhiteBalance(int x, int y, int areaWidth, int areaHeight)
        {
            float exposure = Get(dll.LucamProperty.EXPOSURE_MS), gain = Get(dll.LucamProperty.GAIN);
            float[] colorGains = ColorGains();
            double[] sums = new double[4];
            int[] counts = new int[4];
            int width = Format.Width / Format.SubSampleX, height = Format.Height / Format.SubSampleY;
            for (int j = 0; j < height; j++)
            {
                for (int i = 0; i < width; i++)
                {
                    int sx = Format.X + i * Format.SubSampleX, sy = Format.Y + j * Format.SubSampleY;
                    if (sx < SensorWidth / 2 && sx >= x && sx < x + areaWidth && sy >= y && sy < y + areaHeight)
                    {
                        sums[Site(i, j)] += Sample(Format, i, j, exposure, gain, colorGains);
                        counts[Site(i, j)]++;
                    }
                }
            }
            if (IsMono || Array.IndexOf(counts, 0) >= 0)
            {
                return false;
            }
            double green = (sums[1] / counts[1] + sums[2] / counts[2]) / 2;
            dll.LucamProperty[] gainProperties = { dll.LucamProperty.GAIN_RED, dll.LucamProperty.GAIN_GREEN1, dll.LucamProperty.GAIN_GREEN2, dll.LucamProperty.GAIN_BLUE };
            for (int site = 0; site < 4; site++)
            {
                float[] range = Ranges[gainProperties[site]];
                double wanted = colorGains[site] * green * counts[site] / sums[site];
                Set(gainProperties[site], (float)Math.Max(range[0], Math.Min(range[1], wanted)));
            }
            return true;
        }

        //draws the frames into the window until stopped (null)
        public void Stream(Control window)
        {
            if (streamTimer != null)
            {
                streamTimer.Dispose();
                streamTimer = null;
            }
            display = window;
            if (window != null)
            {
                // This stub paints the control's BackgroundImage on each tick of a Windows Forms
                // timer on the UI thread, rather than having the SDK display video itself. The
                // tick comes every 1000/FrameRate ms, rounded down and at least 1, so 15 fps gives
                // 66 ms.
                streamTimer = new Timer { Interval = Math.Max(1, (int)(1000 / FrameRate)) };
                streamTimer.Tick += delegate { ShowFrame(); };
                streamTimer.Start();
            }
        }

        void ShowFrame()
        {
            if (display.IsDisposed)
            {
                Stream(null);
                return;
            }
            int width = Format.Width / Format.SubSampleX, height = Format.Height / Format.SubSampleY;
            byte[] raw = new byte[Bytes(Format)];
            byte[] rgb = new byte[width * height * 3];
            TakeVideo(raw, 0);
            ToRgb24(raw, width, height, Format.PixelFormat, rgb);
            Bitmap frame = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BitmapData data = frame.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            for (int row = 0; row < height; row++)
            {
                Marshal.Copy(rgb, row * width * 3, data.Scan0 + row * data.Stride, width * 3);
            }
            frame.UnlockBits(data);
            Image previous = display.BackgroundImage;
            display.BackgroundImage = frame;
            if (previous != null)
            {
                previous.Dispose();
            }
        }
    }
}
