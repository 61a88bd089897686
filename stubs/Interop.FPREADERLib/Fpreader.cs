// Stand-in for the Fpreader ActiveX control of the BR8223 USB fingerprint reader (COM, not served by any registry).
// The reader is attached when <IXDATOR_DEVICES_DIR>/BR8223 exists; a finger is on it while an image laid there (see
// Devices.Shared/FingerCaptures.cs) has not yet been read, and is lifted once the image or template was taken.
// Templates carry the finger the image stands for; verification matches equal fingers.
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using StandIn.Devices;

namespace FPREADERLib
{
    public class Fpreader
    {
        private const string Name = "BR8223";
        private const string TemplateEnd = "ZZkX^^]\\";

        private bool connected;
        private FingerCapture finger;
        private bool fingerRead;
        private readonly Dictionary<int, string> templates = new Dictionary<int, string>();

        public bool ConnectUsb() => connected = FingerCaptures.IsAttached(Name);

        public void DisConnectUsb()
        {
            connected = false;
            finger = null;
        }

        public void OnoffLED(int onoff) { }

        public bool GetVersion(ref int model, ref string version)
        {
            if (!connected)
                return false;
            model = 8223;
            version = "1.0";
            return true;
        }

        public bool DetectFinger()
        {
            if (!connected)
                return false;
            if (finger != null && fingerRead)
                finger = null;
            else if (finger == null)
            {
                finger = FingerCaptures.Take(Name);
                fingerRead = false;
            }
            return finger != null;
        }

        public bool GetImage(string path)
        {
            if (finger == null)
                return false;
            fingerRead = true;
            using (var image = finger.LoadImage())
                image.Save(path, ImageFormat.Bmp);
            return true;
        }

        /// <summary>Keeps the template of the finger on the reader in the given slot.</summary>
        public bool GetTemplet(int index)
        {
            if (finger == null)
                return false;
            fingerRead = true;
            templates[index] = "FP1" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(finger.Finger)) + TemplateEnd;
            return true;
        }

        /// <summary>Merges the templates kept in the slots; they must all be of one finger.</summary>
        public bool GetMergeCharWithstring(ref string enrollData)
        {
            var distinct = templates.Values.Distinct().ToList();
            templates.Clear();
            if (distinct.Count != 1)
                return false;
            enrollData = distinct[0];
            return true;
        }

        /// <summary>Compares the template in slot 0 with the given one.</summary>
        public bool VerifyFingerWithstring(ref string enrollData)
            => templates.TryGetValue(0, out var template) && enrollData != null && enrollData.StartsWith(template, StringComparison.Ordinal);
    }
}
