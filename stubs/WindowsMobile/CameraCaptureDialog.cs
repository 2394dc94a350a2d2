/*
 * Stand-in for the Windows Mobile camera dialog (a device, not rebuilt here). ShowDialog() "takes"
 * the picture that the environment variable CAMERA_PICTURE names: it saves a copy as
 * DefaultFileName in InitialDirectory on the device (the working folder is the device's storage
 * root, so "\Fieldware\Pictures" is Fieldware/Pictures below it, made when missing) and returns OK.
 * With no picture it returns Cancel, as when the user backs out.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.WindowsMobile.Forms
{
    public enum CameraCaptureMode
    {
        Still
    }

    public enum CameraCaptureStillQuality
    {
        Low
    }

    public class CameraCaptureDialog : IDisposable
    {
        public Form Owner { get; set; }

        public string InitialDirectory { get; set; }

        public string DefaultFileName { get; set; }

        public string Title { get; set; }

        public CameraCaptureMode Mode { get; set; }

        public CameraCaptureStillQuality StillQuality { get; set; }

        public string FileName { get; private set; }

        public DialogResult ShowDialog()
        {
            string picture = Environment.GetEnvironmentVariable("CAMERA_PICTURE");
            if (string.IsNullOrEmpty(picture) || !File.Exists(picture))
            {
                return DialogResult.Cancel;
            }
            string folder = Path.Combine(Environment.CurrentDirectory, InitialDirectory.TrimStart('\\').Replace('\\', '/'));
            Directory.CreateDirectory(folder);
            FileName = Path.Combine(folder, DefaultFileName);
            File.Copy(picture, FileName, true);
            return DialogResult.OK;
        }

        public void Dispose()
        {
        }
    }
}
