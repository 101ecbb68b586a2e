// Stand-in for the camera SDK's class Lumenera.USB.api, written for BlankCamera from its calls alone:
// not the maker's code. The camera is simulated by Camera.cs beside it. Calls throw when the camera refuses.
using System;

namespace Lumenera.USB
{
    public static class api
    {
        static Camera Find(IntPtr hCamera)
        {
            Camera cam = Camera.Find(hCamera);
            if (cam == null)
            {
                throw new Exception("Camera error: no open camera has this handle");
            }
            return cam;
        }

        static void Check(bool done, string what)
        {
            if (!done)
            {
                throw new Exception("Camera error: cannot " + what);
            }
        }

        public static IntPtr CameraOpen(int index)
        {
            IntPtr hCamera = Camera.Open(index);
            Check(hCamera != IntPtr.Zero, "open camera " + index);
            return hCamera;
        }

        public static void CameraClose(IntPtr hCamera)
        {
            Check(Camera.Close(hCamera), "close the camera");
        }

        public static dll.LucamVersion[] EnumCameras()
        {
            return Camera.Attached.ConvertAll(cam => cam.Version).ToArray();
        }

        public static dll.LucamVersion QueryVersion(IntPtr hCamera)
        {
            return Find(hCamera).Version;
        }

        public static float GetProperty(IntPtr hCamera, dll.LucamProperty property)
        {
            return Find(hCamera).Get(property);
        }

        public static void SetProperty(IntPtr hCamera, dll.LucamProperty property, float value)
        {
            Check(Find(hCamera).Set(property, value), "set " + property + " to " + value);
        }

        public static bool IsFormatLittleEndian(IntPtr hCamera)
        {
            // Returns true for any open handle, matching the low-byte-first order that Render
            // writes, whereas the SDK asks the camera for its byte order.
            Find(hCamera);
            return true;
        }

        public static dll.LucamFrameFormat GetFormat(IntPtr hCamera)
        {
            return Find(hCamera).Format;
        }

        public static float GetFrameRate(IntPtr hCamera)
        {
            return Find(hCamera).FrameRate;
        }

        public static void OneShotAutoExposure(IntPtr hCamera, double target)
        {
            Find(hCamera).AutoExposure(target);
        }

        public static void OneShotAutoWhiteBalance(IntPtr hCamera)
        {
            Camera cam = Find(hCamera);
            Check(cam.WhiteBalance(cam.Format.X, cam.Format.Y, cam.Format.Width, cam.Format.Height), "white balance");
        }

        public static void StreamVideoControl(IntPtr hCamera, dll.LucamStreamMode mode, IntPtr hWnd)
        {
            Check(dll.LucamStreamVideoControl(hCamera, mode, hWnd), "control the video stream");
        }
    }
}
