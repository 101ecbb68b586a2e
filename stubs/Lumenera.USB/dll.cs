// Stand-in for the camera SDK's class Lumenera.USB.dll, written for BlankCamera from its calls alone:
// not the maker's code. The camera is simulated by Camera.cs beside it. Calls return false when the camera refuses.
using System;
using System.Windows.Forms;

namespace Lumenera.USB
{
    public static class dll
    {
        public enum LucamProperty { EXPOSURE_MS, GAIN, GAIN_RED, GAIN_GREEN1, GAIN_GREEN2, GAIN_BLUE, COLOR_FORMAT, PROP_BAYER_ALGORITHM }
        public enum LucamColorFormat { MONOCHROME, BAYER_RGGB }
        public enum LucamPixelFormat { PF_8, PF_16 }
        [Flags]
        public enum LucamFrameFormatFlag { FFF_BINNING = 1 }
        public enum LucamExternalInterface { EXTERN_INTERFACE_USB, EXTERN_INTERFACE_LGIGE }
        public enum LucamShutterType { SHUTTER_NORMAL }
        public enum LucamCorrectionMatrix { CM_SENSOR_COLOR }
        public enum LucamDemosaicMethod { DEMOSAIC_NEAREST_NEIGHBOR }
        public enum LucamStreamMode { STOP_STREAMING, START_DISPLAY }

        public struct LucamVersion
        {
            public int Firmware, Fpga, Api, Driver, SerialNumber, CameraId;
        }

        public struct LgcamIPConfiguration
        {
        }

        public struct LucamFrameFormat
        {
            public int X, Y, Width, Height;
            public short SubSampleX, SubSampleY, BinningX, BinningY;
            public LucamFrameFormatFlag FlagsX, FlagsY;
            public LucamPixelFormat PixelFormat;
        }

        public struct LucamSnapshot
        {
            public float Exposure, Gain, GainRed, GainGrn1, GainGrn2, GainBlue;
            public float ExposureDelay, StrobeDelay, Timeout;
            public int StrobeFlags;
            public bool UseHwTrigger;
            public LucamShutterType ShutterType;
            public LucamFrameFormat Format;
        }

        public struct LucamConversion
        {
            public LucamDemosaicMethod DemosaicMethod;
            public LucamCorrectionMatrix CorrectionMatrix;
        }

        public static int LucamNumCameras()
        {
            return Camera.Count().Count;
        }

        public static bool LucamSelectExternInterface(LucamExternalInterface externInterface)
        {
            Camera.Interface = externInterface;
            return true;
        }

        //on GigE, the MAC address of the camera at this 1-based index, made from its serial number
        public static bool LgcamGetIPConfiguration(int index, byte[] cameraMac, ref LgcamIPConfiguration cameraConfig, byte[] hostMac, ref LgcamIPConfiguration hostConfig)
        {
            if (Camera.Interface != LucamExternalInterface.EXTERN_INTERFACE_LGIGE || index < 1 || index > Camera.Attached.Count)
            {
                return false;
            }
            // Only cameraMac is written, as six bytes. hostMac and both configuration structs are
            // left as passed, whereas the SDK also reports the host side and the IP settings.
            int serial = Camera.Attached[index - 1].Version.SerialNumber;
            byte[] mac = { 0x02, 0x00, (byte)(serial >> 24), (byte)(serial >> 16), (byte)(serial >> 8), (byte)serial };
            mac.CopyTo(cameraMac, 0);
            return true;
        }

        public static bool LucamSetFormat(IntPtr hCamera, ref LucamFrameFormat format, float frameRate)
        {
            Camera cam = Camera.Find(hCamera);
            if (cam == null || !Camera.Fits(format) || !(frameRate > 0))
            {
                return false;
            }
            cam.Format = format;
            cam.FrameRate = frameRate;
            return true;
        }

        public static bool LucamTakeVideo(IntPtr hCamera, int numFrames, byte[] buffer)
        {
            Camera cam = Camera.Find(hCamera);
            if (cam == null || buffer.Length < numFrames * Camera.Bytes(cam.Format))
            {
                return false;
            }
            for (int i = 0; i < numFrames; i++)
            {
                cam.TakeVideo(buffer, i * Camera.Bytes(cam.Format));
            }
            return true;
        }

        public static bool LucamTakeSnapshot(IntPtr hCamera, ref LucamSnapshot settings, byte[] buffer)
        {
            Camera cam = Camera.Find(hCamera);
            if (cam == null || !Camera.Fits(settings.Format) || buffer.Length < Camera.Bytes(settings.Format))
            {
                return false;
            }
            // Only exposure, gain, the four colour gains and the format are used. Delays, timeout,
            // strobe, trigger and shutter type are ignored, unlike in the SDK, and the camera's
            // own format and properties stay unchanged.
            float[] gains = { settings.GainRed, settings.GainGrn1, settings.GainGrn2, settings.GainBlue };
            cam.Render(settings.Format, settings.Exposure, settings.Gain, gains, buffer, 0);
            return true;
        }

        public static bool LucamDigitalWhiteBalance(IntPtr hCamera, int x, int y, int width, int height)
        {
            Camera cam = Camera.Find(hCamera);
            return cam != null && cam.WhiteBalance(x, y, width, height);
        }

        //24 bits a pixel, blue, green and red, as a 24-bit bitmap holds them
        public static bool LucamConvertFrameToRgb24(IntPtr hCamera, byte[] pDest, byte[] pSrc, int width, int height, LucamPixelFormat pixelFormat, ref LucamConversion conversion)
        {
            Camera cam = Camera.Find(hCamera);
            if (cam == null || pDest.Length < width * height * 3 || pSrc.Length < Camera.Bytes(width, height, pixelFormat))
            {
                return false;
            }
            cam.ToRgb24(pSrc, width, height, pixelFormat, pDest);
            return true;
        }

        public static bool LucamStreamVideoControl(IntPtr hCamera, LucamStreamMode mode, IntPtr hWnd)
        {
            Camera cam = Camera.Find(hCamera);
            // Control.FromHandle finds only this process's Windows Forms controls, so any other
            // window handle makes START_DISPLAY fail, whereas the SDK can display into any window.
            // STOP_STREAMING ignores hWnd.
            Control window = Control.FromHandle(hWnd);
            if (cam == null || (mode == LucamStreamMode.START_DISPLAY && window == null))
            {
                return false;
            }
            cam.Stream(mode == LucamStreamMode.START_DISPLAY ? window : null);
            return true;
        }
    }
}
