// Stand-in for ZXing.Net.Mobile's ZXing.Mobile.MobileBarcodeScanner (the camera scanner): Scan
// returns the code the device gives with `scan CODE`, as a real ZXing.Result.
using System.Threading.Tasks;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanner
    {
        public static void Initialize(Android.App.Application app) { }

        public bool UseCustomOverlay { get; set; }
        public Android.Views.View CustomOverlay { get; set; }
        public bool IsTorchOn { get; private set; }

        public void Torch(bool on) => IsTorchOn = on;

        /// <summary>Waits for the device's answer; null when the user backs out of the camera.</summary>
        public async Task<Result> Scan()
        {
            var code = await Android.Host.Answers.Camera.Open();
            IsTorchOn = false;
            return code == null ? null : new Result(code, null, null, default);
        }
    }
}
