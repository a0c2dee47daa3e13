/*
 * Shows a page of classic jersey choices, translating its description and back button into
 * English, Spanish or Portuguese from the thread culture. The constructor loads an interstitial ad
 * once, and each jersey button shows that ad before replacing the app's main page with a Menu
 * built for a year. The back button returns to MainPage without an ad.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BarcaWPP
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ClassicosMenu : ContentPage
    {  
        /// <summary>
        /// Uppercase two-letter culture code set by TraduzTela and compared against "EN" and "ES".
        /// </summary>
        string idioma;

        public ClassicosMenu()
        {
            InitializeComponent();
            // Loading the ad here, before any click, lets the jersey handlers show the
            // interstitial at once.
            MarcTron.Plugin.CrossMTAdmob.Current.LoadInterstitial("ca-app-pub-0000000000000000/0000000000");
            TraduzTela();
        }

        void TraduzTela()
        {
            // Takes the first two letters of the culture name, so "en-US" becomes "EN" and "pt-BR"
            // becomes "PT".
            idioma = System.Threading.Thread.CurrentThread.CurrentCulture.ToString().ToUpper().Substring(0, 2);

            if (idioma == "EN")
            {
                lbl_descricao.Text = "Create personalized wallpapers with your name and number on classic Barcelona jerseys!";
                BotaoVoltar.Text = "Back";
            }
            else if (idioma == "ES")
            {
                lbl_descricao.Text = "¡Crea fondos de pantalla personalizados con tu nombre y número en camisetas clásicas del Barcelona!";
                BotaoVoltar.Text = "Volver";
            }
            else
            {
                // Any culture other than English or Spanish falls back to Portuguese.
                lbl_descricao.Text = "Crie papéis de parede personalizados com seu nome e número nas camisas clássicas do Barça!";
                BotaoVoltar.Text = "Voltar";
            }
        }

        void s1992_Clicked(object sender, EventArgs e)
        {
            MarcTron.Plugin.CrossMTAdmob.Current.ShowInterstitial();
            // Setting MainPage replaces the whole page root rather than pushing onto a stack, so
            // this page is discarded.
            Application.Current.MainPage = new Menu(1992);
        }

        void s2006_Clicked(object sender, EventArgs e)
        {
            MarcTron.Plugin.CrossMTAdmob.Current.ShowInterstitial();
            Application.Current.MainPage = new Menu(2007);
        }

        void s2010_Clicked(object sender, EventArgs e)
        {
            MarcTron.Plugin.CrossMTAdmob.Current.ShowInterstitial();
            Application.Current.MainPage = new Menu(2010);
        }

        void s2012_Clicked(object sender, EventArgs e)
        {
            MarcTron.Plugin.CrossMTAdmob.Current.ShowInterstitial();
            Application.Current.MainPage = new Menu(2012);
        }

        void BotaoVoltar_Clicked(object sender, EventArgs e)
        {
            Application.Current.MainPage = new MainPage();
        }

        void s2018_Clicked(object sender, EventArgs e)
        {
            MarcTron.Plugin.CrossMTAdmob.Current.ShowInterstitial();
            Application.Current.MainPage = new Menu(2018);
        }
    }
}
