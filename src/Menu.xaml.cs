/*
 * A Xamarin.Forms page that takes a season year, recolors its away and third-kit buttons for that
 * year, labels all four buttons in the device culture's language, and on a click swaps out the
 * app's main page. The constructor stores the year before calling MontaTela, and MontaTela calls
 * TraduzTela last, so colors and labels are set once, at construction. Each kit button opens a
 * Camiseta page with the stored year and a kit number from 1 to 3. The back button picks its
 * destination by year.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BarcaWPP
{
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class Menu : ContentPage
{
    /// <summary>
    /// Season year for the page's whole life, set only in the constructor and read by the color
    /// switch, all three kit buttons and the back button.
    /// </summary>
    int ano;
    /// <summary>
    /// Two-letter uppercase language prefix of the current culture, filled in by TraduzTela.
    /// </summary>
    private string idioma;

    public Menu(int temporada)
    {
        // Must run first because it creates the XAML buttons that MontaTela and TraduzTela write
        // to.
        InitializeComponent();
        // Stored before MontaTela because the switch there branches on it.
        ano = temporada;
        MontaTela();
    }

    void MontaTela()
    {
        // Only the years with assignments restyle the buttons. Any other year, whether listed as
        // an empty case or falling to default, keeps the colors from the XAML. For example, 2015
        // leaves both buttons as designed.
        switch (ano)
        {
            case 2024:
                // Color.FromHex accepts the three-digit shorthand used here as well as six-digit
                // codes. Border and text share one color so each button reads as a single outlined
                // style.
                BotaoVisitante.BackgroundColor = Color.FromHex("#000");
                BotaoVisitante.BorderColor = Color.FromHex("#CB2438");
                BotaoVisitante.TextColor = Color.FromHex("#CB2438");
                BotaoTerceiraCamiseta.BackgroundColor = Color.FromHex("#A9EB7A");
                BotaoTerceiraCamiseta.BorderColor = Color.FromHex("#00317B");
                BotaoTerceiraCamiseta.TextColor = Color.FromHex("#00317B");
                break;

            case 2023:
                BotaoVisitante.BackgroundColor = Color.FromHex("#fff");
                BotaoVisitante.BorderColor = Color.FromHex("#2e69c1");
                BotaoVisitante.TextColor = Color.FromHex("#2e69c1");
                BotaoTerceiraCamiseta.BackgroundColor = Color.FromHex("#acf0f2");
                BotaoTerceiraCamiseta.BorderColor = Color.FromHex("#354548");
                BotaoTerceiraCamiseta.TextColor = Color.FromHex("#354548");
                break;

            case 2022:
                BotaoVisitante.BackgroundColor = Color.FromHex("#ddc58c");
                BotaoVisitante.BorderColor = Color.FromHex("#2b3d5a");
                BotaoVisitante.TextColor = Color.FromHex("#2b3d5a");
                BotaoTerceiraCamiseta.BackgroundColor = Color.FromHex("#ced2eb");
                BotaoTerceiraCamiseta.BorderColor = Color.FromHex("#000");
                BotaoTerceiraCamiseta.TextColor = Color.FromHex("#000");
                break;

            case 2021:
                BotaoVisitante.BackgroundColor = Color.FromHex("#ABAED9");
                BotaoVisitante.BorderColor = Color.FromHex("#1E2144");
                BotaoVisitante.TextColor = Color.FromHex("#1E2144");
                BotaoTerceiraCamiseta.BackgroundColor = Color.FromHex("#1c2d37");
                BotaoTerceiraCamiseta.BorderColor = Color.FromHex("#a2214b");
                BotaoTerceiraCamiseta.TextColor = Color.FromHex("#fff");
                break;

            case 2020:
                BotaoVisitante.BackgroundColor = Color.FromHex("#000");
                BotaoVisitante.BorderColor = Color.FromHex("#cca36d");
                BotaoVisitante.TextColor = Color.FromHex("#cca36d");
                BotaoTerceiraCamiseta.BackgroundColor = Color.FromHex("#f8b6d1");
                BotaoTerceiraCamiseta.BorderColor = Color.FromHex("#312731");
                BotaoTerceiraCamiseta.TextColor = Color.FromHex("#312731");
                break;

            case 2018:
                BotaoVisitante.BackgroundColor = Color.FromHex("#CEE883");
                BotaoVisitante.BorderColor = Color.FromHex("#010810");
                BotaoVisitante.TextColor = Color.FromHex("#010810");
                BotaoTerceiraCamiseta.BackgroundColor = Color.FromHex("#FE939B");
                BotaoTerceiraCamiseta.BorderColor = Color.FromHex("#101D26");
                BotaoTerceiraCamiseta.TextColor = Color.FromHex("#101D26");
                break;

            case 2012:
                BotaoVisitante.BackgroundColor = Color.FromHex("#E15716");
                BotaoVisitante.BorderColor = Color.FromHex("#000");
                BotaoVisitante.TextColor = Color.FromHex("#000");
                BotaoTerceiraCamiseta.BackgroundColor = Color.FromHex("#000");
                BotaoTerceiraCamiseta.BorderColor = Color.FromHex("#d3a43c");
                BotaoTerceiraCamiseta.TextColor = Color.FromHex("#d3a43c");
                break;

            case 2010:
                BotaoVisitante.BackgroundColor = Color.FromHex("#FC6E58");
                BotaoVisitante.BorderColor = Color.FromHex("#140B1E");
                BotaoVisitante.TextColor = Color.FromHex("#140B1E");
                BotaoTerceiraCamiseta.BackgroundColor = Color.FromHex("#7DCBBA");
                BotaoTerceiraCamiseta.BorderColor = Color.FromHex("#0A5083");
                BotaoTerceiraCamiseta.TextColor = Color.FromHex("#0A5083");
                break;

            case 2007:
                BotaoVisitante.BackgroundColor = Color.FromHex("#FA8615");
                BotaoVisitante.BorderColor = Color.FromHex("#000");
                BotaoVisitante.TextColor = Color.FromHex("#000");
                BotaoTerceiraCamiseta.BackgroundColor = Color.FromHex("#DAF602");
                BotaoTerceiraCamiseta.BorderColor = Color.FromHex("#0E2021");
                BotaoTerceiraCamiseta.TextColor = Color.FromHex("#0E2021");
                break;

            // Only the away button is recolored for this year. The third-kit button is hidden, so
            // its click handler cannot be reached from this screen.
            case 1992:
                BotaoVisitante.BackgroundColor = Color.FromHex("#E47A5A");
                BotaoVisitante.BorderColor = Color.FromHex("#000");
                BotaoVisitante.TextColor = Color.FromHex("#000");
                BotaoTerceiraCamiseta.IsVisible = false;
                break;

            // These empty cases do the same as default; the year still reaches TraduzTela
            // unchanged.
            case 2011:
                break;
            case 2013:
                break;
            case 2014:
                break;
            case 2015:
                break;
            case 2016:
                break;
            case 2017:
                break;
            case 2019:
                break;
            default:
                break;
        }

        // Runs for every year, so the hidden third-kit button still gets a label.
        TraduzTela();
    }

    void TraduzTela()
    {
        // Takes the first two characters after uppercasing. For example, "en-US" becomes "EN-US"
        // and then "EN", while "pt-BR" gives "PT" and falls to the last branch.
        idioma = System.Threading.Thread.CurrentThread.CurrentCulture.ToString().ToUpper().Substring(0, 2);

        if (idioma == "EN")
        {
            BotaoHome.Text = "Home";
            BotaoVisitante.Text = "Away";
            BotaoTerceiraCamiseta.Text = "Third";
            BotaoVoltar.Text = "Back";
        }
        else if(idioma == "ES")
        {
            BotaoHome.Text = "Local";
            BotaoVisitante.Text = "Visitante";
            BotaoTerceiraCamiseta.Text = "Tercera";
            BotaoVoltar.Text = "Volver";
        }
        else
        {
            // Any language other than English or Spanish gets these Portuguese labels.
            BotaoHome.Text = "Tradicional";
            BotaoVisitante.Text = "Visitante";
            BotaoTerceiraCamiseta.Text = "Terceira";
            BotaoVoltar.Text = "Voltar";
        }
    }

    void BotaoHome_Clicked(object sender, EventArgs e)
    {
        // Assigning MainPage replaces the page outright instead of pushing it, so there is no
        // navigation stack to pop. Returning here means building a new page. The second argument
        // picks the kit: 1 here, 2 for away and 3 for third.
        Application.Current.MainPage = new Camiseta(ano, 1);
    }

    void BotaoVisitante_Clicked(object sender, EventArgs e)
    {
        Application.Current.MainPage = new Camiseta(ano, 2);
    }

    void BotaoTerceiraCamiseta_Clicked(object sender, EventArgs e)
    {
        Application.Current.MainPage = new Camiseta(ano, 3);
    }

    void BotaoVoltar_Clicked(object sender, EventArgs e)
    {
        // Recent seasons return to MainPage and older ones to ClassicosMenu. For example, 2024
        // goes to MainPage and 2019 to ClassicosMenu.
        if (ano >= 2020)
            Application.Current.MainPage = new MainPage();
        else
            Application.Current.MainPage = new ClassicosMenu();
    }
}
}
