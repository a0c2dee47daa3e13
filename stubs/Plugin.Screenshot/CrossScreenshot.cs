// Stand-in for the Plugin.Screenshot package, which is not served here. There is no renderer: the
// phone's screen is the text that Tela makes of the page shown, and a capture is that text.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Plugin.Screenshot
{
    public class CrossScreenshot
    {
        public static CrossScreenshot Current { get; } = new CrossScreenshot();

        /// <summary>
        /// Captures the screen and saves it into the phone's gallery folder; returns the file's path.
        /// </summary>
        public Task<string> CaptureAndSaveAsync()
        {
            string caminho = Path.Combine(Tela.Galeria, "screenshot_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".jpg");
            File.WriteAllBytes(caminho, Tela.Captura());
            return Task.FromResult(caminho);
        }
    }
}
