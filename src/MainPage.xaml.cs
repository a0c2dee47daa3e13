/*
 * Start page that loads and shows an interstitial ad, sets its description and classics-button
 * text from the current thread culture, and swaps the app's root page to a year Menu or the
 * classics menu when a button is clicked. The ad is loaded in the constructor before any click
 * handler calls ShowInterstitial on the same plugin instance.
 */
using MarcTron.Plugin;
using System;
using System.Threading;
using Xamarin.Forms;

namespace BarcaWPP
{
    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
           
            InitializeComponent();

            CrossMTAdmob.Current.LoadInterstitial("ca-app-pub-0000000000000000/0000000000");
            CrossMTAdmob.Current.ShowInterstitial();

           

            TraduzTela();

        }

        void TraduzTela()
        {
            // Takes the first two letters of the culture name, upper-cased, so "en-US" becomes
            // "EN" and "es-MX" becomes "ES".
            var culture = Thread.CurrentThread.CurrentCulture.ToString().ToUpper().Substring(0, 2);
            if (culture == "EN")
            {
                lbl_descricao.Text = "Create personalized wallpapers with your name and number on the Barcelona jersey!";
                btnClassicos.Text = "Classic Models";
            }
            else if (culture == "ES")
            {
                lbl_descricao.Text = "Crea fondos de pantalla personalizados con tu nombre y número en la playera del Barcelona!";
                btnClassicos.Text = "Modelos Clásicos";
            }
            else
            {
                // Any other language, Portuguese included, falls back to the Portuguese text.
                lbl_descricao.Text = "Crie papéis de parede personalizados com seu nome e número na camisa do Barça!";
                btnClassicos.Text = "Modelos Clássicos";
            }
        }

        /// <summary>
        /// Setting Application.Current.MainPage replaces the root page, so this page is discarded
        /// rather than pushed onto a navigation stack; this handler passes 2024 to Menu.
        /// </summary>
        private void s2025_Clicked(object sender, EventArgs e)
        {
            CrossMTAdmob.Current.ShowInterstitial();
            Application.Current.MainPage = new Menu(2024);
        }

        private void s2024_Clicked(object sender, EventArgs e)
        {
            CrossMTAdmob.Current.ShowInterstitial();
            Application.Current.MainPage = new Menu(2023);
        }

        private void s2023_Clicked(object sender, EventArgs e)
        {
            CrossMTAdmob.Current.ShowInterstitial();
            Application.Current.MainPage = new Menu(2022);
        }

        private void s2022_Clicked(object sender, EventArgs e)
        {
            CrossMTAdmob.Current.ShowInterstitial();
            Application.Current.MainPage = new Menu(2021);
        }

        private void s2020_Clicked(object sender, EventArgs e)
        {
            CrossMTAdmob.Current.ShowInterstitial();
            Application.Current.MainPage = new Menu(2020);
        }

        /// <summary>
        /// Unlike the year handlers, this one shows no interstitial before switching.
        /// </summary>
        private void btnClassicos_Clicked(object sender, EventArgs e)
        {
            Application.Current.MainPage = new ClassicosMenu();
        }
    }
}
