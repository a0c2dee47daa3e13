/*
 * Starts the app with MainPage as the first page it shows.
 */
using Xamarin.Forms;

namespace BarcaWPP
{
    public class App : Application
    {
        public App()
        {
            MainPage = new MainPage();
        }
    }
}
