/*
 * Styles a page for one shirt chosen by a season year and a model number, then prepares it for a
 * name and number to be typed in. The constructor stores both values and calls MontaTela once.
 * MontaTela's nested switches pick a background image or color, one text color for that season's
 * name and number labels and entries, and the stack to show. After that it requests an
 * interstitial ad through the MarcTron AdMob plugin, calls TraduzTela, and copies defaultname into
 * every name entry.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
 

namespace BarcaWPP
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Camiseta : ContentPage
    {
        /// <summary>
        /// Season year passed to the constructor. MontaTela's outer switch matches it against
        /// exactly ten years: 2024, 2023, 2022, 2021, 2020, 2018, 2012, 2010, 2007 and 1992. Any
        /// other value leaves the page unstyled, with no stack made visible.
        /// </summary>
        int ano;
        /// <summary>
        /// Model number within a season. Each season handles 1, 2 and 3, except 1992, which handles
        /// only 1 and 2. For example, ano 2012 with tipo 4 matches no inner case, so nothing is
        /// styled and Stack2012 is left as the XAML declared it.
        /// </summary>
        int tipo;
        string idioma;
        /// <summary>
        /// Read only at the end of MontaTela, after TraduzTela, and copied into all ten name
        /// entries. If nothing has assigned it by then, those entries receive null.
        /// </summary>
        string defaultname;
        string sucessMessage;

        /// <summary>
        /// Both arguments are stored before MontaTela runs, because MontaTela reads them from the
        /// fields rather than taking parameters. They are not validated, so out-of-range values
        /// simply fall through the switches.
        /// </summary>
        public Camiseta(int temporada, int modelo)
        {
            // Must come first. It builds the XAML tree and assigns the named controls that
            // MontaTela writes to, such as Entry_name9 and Stack2024. Calling MontaTela earlier
            // would dereference null fields.
            InitializeComponent();
            ano = temporada;
            tipo = modelo;

            MontaTela();
        }

        /// <summary>
        /// Applies the season and model styling, loads an ad, runs TraduzTela and then seeds the
        /// name entries, in that order. It runs once, from the constructor.
        /// </summary>
        void MontaTela()
        {
            // Each season owns its own four controls, told apart by a suffix, and its own stack.
            // 2023 uses the unsuffixed Entry_name, Label_name, Label_nro and Entry_nro with
            // Stack2023. 2022 uses suffix 1, 2021 suffix 2, and so on down to 1992 with suffix 8,
            // while 2024 uses suffix 9.
            switch(ano)
            {
                // Example: new Camiseta(2024, 2) lands here and then in case 2. That sets a black
                // page background, colors Entry_name9, Label_name9, Label_nro9 and Entry_nro9 with
                // #CB2438, and shows Stack2024.
                case 2024 :
                    switch (tipo)
                    {
                        case 1:
                            // Model 1 in every season sets BackgroundImageSource from a string,
                            // which Xamarin.Forms converts to a file image source by name. The
                            // other models mostly set a solid BackgroundColor instead. All four
                            // text colors get one value, so the name and number label and entry
                            // always match.
                            this.BackgroundImageSource = "listrada2007";
                            Entry_name9.TextColor = Color.FromHex("#d3a43c");
                            Label_name9.TextColor = Color.FromHex("#d3a43c");
                            Label_nro9.TextColor = Color.FromHex("#d3a43c");
                            Entry_nro9.TextColor = Color.FromHex("#d3a43c");
                            // Only this season's stack is touched. The other nine stacks keep
                            // whatever visibility the XAML gave them.
                            Stack2024.IsVisible = true;
                            break;

                        case 2:
                            this.BackgroundColor = Color.FromHex("#000");
                            Entry_name9.TextColor = Color.FromHex("#CB2438");
                            Label_name9.TextColor = Color.FromHex("#CB2438");
                            Label_nro9.TextColor = Color.FromHex("#CB2438");
                            Entry_nro9.TextColor = Color.FromHex("#CB2438");
                            Stack2024.IsVisible = true;
                            break;


                        case 3:
                            
                            this.BackgroundColor = Color.FromHex("#A9EB7A");
                            Entry_name9.TextColor = Color.FromHex("#00317B");
                            Label_name9.TextColor = Color.FromHex("#00317B");
                            Label_nro9.TextColor = Color.FromHex("#00317B");
                            Entry_nro9.TextColor = Color.FromHex("#00317B");
                            Stack2024.IsVisible = true;
                            break;
                    }
                    break;

                // 2023 is the one season whose controls carry no numeric suffix.
                case 2023:
                    
                    switch (tipo)
                    {
                        case 1:
                            this.BackgroundImageSource = "listrada2023";
                            // Color.FromHex accepts the three-digit shorthand, so #fff is read as
                            // #ffffff.
                            Entry_name.TextColor = Color.FromHex("#fff");
                            Label_name.TextColor = Color.FromHex("#fff");
                            Label_nro.TextColor = Color.FromHex("#fff");
                            Entry_nro.TextColor = Color.FromHex("#fff");
                            Stack2023.IsVisible = true;
                            break;

                        case 2:
                            this.BackgroundColor = Color.FromHex("#fff");
                            Entry_name.TextColor = Color.FromHex("#2e69c1");
                            Label_name.TextColor = Color.FromHex("#2e69c1");
                            Label_nro.TextColor = Color.FromHex("#2e69c1");
                            Entry_nro.TextColor = Color.FromHex("#2e69c1");
                            Stack2023.IsVisible = true;
                            break;


                        case 3:
                            this.BackgroundColor = Color.FromHex("#acf0f2");
                            Entry_name.TextColor = Color.FromHex("#354548");
                            Label_name.TextColor = Color.FromHex("#354548");
                            Label_nro.TextColor = Color.FromHex("#354548");
                            Entry_nro.TextColor = Color.FromHex("#354548");

                            
                            Stack2023.IsVisible = true;
                            break;
                    }
                    break;


                case 2022:

                    switch (tipo)
                    {
                        case 1:
                            this.BackgroundImageSource = "listrada2022";
                            Entry_name1.TextColor = Color.FromHex("#d3a43c");
                            Label_name1.TextColor = Color.FromHex("#d3a43c");
                            Label_nro1.TextColor = Color.FromHex("#d3a43c");
                            Entry_nro1.TextColor = Color.FromHex("#d3a43c");
                            Stack2022.IsVisible = true;
                            break;

                        case 2:
                            this.BackgroundColor = Color.FromHex("#ddc58c"); 
                            Entry_name1.TextColor = Color.FromHex("#2b3d5a");
                            Label_name1.TextColor = Color.FromHex("#2b3d5a");
                            Label_nro1.TextColor = Color.FromHex("#2b3d5a");
                            Entry_nro1.TextColor = Color.FromHex("#2b3d5a");
                            Stack2022.IsVisible = true;
                            break;


                        case 3:
                            this.BackgroundColor = Color.FromHex("#ced2eb");
                            Entry_name1.TextColor = Color.FromHex("#000");
                            Label_name1.TextColor = Color.FromHex("#000");
                            Label_nro1.TextColor = Color.FromHex("#000");
                            Entry_nro1.TextColor = Color.FromHex("#000");
                            Stack2022.IsVisible = true;
                            break;
                    }
                    break;


                case 2021:

                    switch (tipo)
                    {
                        case 1:
                            this.BackgroundImageSource = "listrada2021";
                            Entry_name2.TextColor = Color.FromHex("#fff");
                            Label_name2.TextColor = Color.FromHex("#fff");
                            Label_nro2.TextColor = Color.FromHex("#fff");
                            Entry_nro2.TextColor = Color.FromHex("#fff");
                            Stack2021.IsVisible = true;
                            break;
                        
                        case 2:
                            this.BackgroundColor = Color.FromHex("#ABAED9");
                            Entry_name2.TextColor = Color.FromHex("#1E2144");
                            Label_name2.TextColor = Color.FromHex("#1E2144");
                            Label_nro2.TextColor = Color.FromHex("#1E2144");
                            Entry_nro2.TextColor = Color.FromHex("#1E2144");
                            Stack2021.IsVisible = true;
                            break;

                        case 3:
                            // Unlike the other third models, 2021's uses a background image rather
                            // than a solid color, so the page color is left at its default.
                            this.BackgroundImageSource = "third21";
                            Entry_name2.TextColor = Color.FromHex("#fff");
                            Label_name2.TextColor = Color.FromHex("#fff");
                            Label_nro2.TextColor = Color.FromHex("#fff");
                            Entry_nro2.TextColor = Color.FromHex("#fff");
                            Stack2021.IsVisible = true;
                            break;
                    }
                    break;


                case 2020:

                    switch (tipo)
                    {
                        case 1:
                            this.BackgroundImageSource = "listrada2020";
                            Entry_name3.TextColor = Color.FromHex("#d3a43c");
                            Label_name3.TextColor = Color.FromHex("#d3a43c");
                            Label_nro3.TextColor = Color.FromHex("#d3a43c");
                            Entry_nro3.TextColor = Color.FromHex("#d3a43c");
                            Stack2020.IsVisible = true;
                            break;

                        case 2:
                            this.BackgroundColor = Color.FromHex("#000");
                            Entry_name3.TextColor = Color.FromHex("#cca36d");
                            Label_name3.TextColor = Color.FromHex("#cca36d");
                            Label_nro3.TextColor = Color.FromHex("#cca36d");
                            Entry_nro3.TextColor = Color.FromHex("#cca36d");
                            Stack2020.IsVisible = true;
                            break;

                        case 3:
                            this.BackgroundColor = Color.FromHex("#f8b6d1");
                            Entry_name3.TextColor = Color.FromHex("#312731");
                            Label_name3.TextColor = Color.FromHex("#312731");
                            Label_nro3.TextColor = Color.FromHex("#312731");
                            Entry_nro3.TextColor = Color.FromHex("#312731");
                            Stack2020.IsVisible = true;
                            break;
                    }
                    break;

                // Years between the listed seasons, such as 2019, have no case and skip all
                // styling.
                case 2018:

                    switch (tipo)
                    {
                        case 1:
                            this.BackgroundImageSource = "listrada2018";
                            Entry_name4.TextColor = Color.FromHex("#d3a43c");
                            Label_name4.TextColor = Color.FromHex("#d3a43c");
                            Label_nro4.TextColor = Color.FromHex("#d3a43c");
                            Entry_nro4.TextColor = Color.FromHex("#d3a43c");
                            Stack2018.IsVisible = true;
                            break;
                        
                        case 2:
                            this.BackgroundColor = Color.FromHex("#CEE883");
                            Entry_name4.TextColor = Color.FromHex("#010810");
                            Label_name4.TextColor = Color.FromHex("#010810");
                            Label_nro4.TextColor = Color.FromHex("#010810");
                            Entry_nro4.TextColor = Color.FromHex("#010810");
                            Stack2018.IsVisible = true;
                            break;

                        case 3:
                            this.BackgroundColor = Color.FromHex("#FE939B");
                            Entry_name4.TextColor = Color.FromHex("#101D26");
                            Label_name4.TextColor = Color.FromHex("#101D26");
                            Label_nro4.TextColor = Color.FromHex("#101D26");
                            Entry_nro4.TextColor = Color.FromHex("#101D26");
                            Stack2018.IsVisible = true;
                            break;
                    }
                    break;


                case 2012:

                    switch (tipo)
                    {
                        case 1:
                            this.BackgroundImageSource = "listrada2012";
                            Entry_name5.TextColor = Color.FromHex("#d3a43c");
                            Label_name5.TextColor = Color.FromHex("#d3a43c");
                            Label_nro5.TextColor = Color.FromHex("#d3a43c");
                            Entry_nro5.TextColor = Color.FromHex("#d3a43c");
                            Stack2012.IsVisible = true;
                            break;

                        case 2:
                            this.BackgroundColor = Color.FromHex("#E15716");
                            Entry_name5.TextColor = Color.FromHex("#000");
                            Label_name5.TextColor = Color.FromHex("#000");
                            Label_nro5.TextColor = Color.FromHex("#000");
                            Entry_nro5.TextColor = Color.FromHex("#000");
                            Stack2012.IsVisible = true;
                            break;

                        case 3:
                            this.BackgroundColor = Color.FromHex("#000");
                            Entry_name5.TextColor = Color.FromHex("#d3a43c");
                            Label_name5.TextColor = Color.FromHex("#d3a43c");
                            Label_nro5.TextColor = Color.FromHex("#d3a43c");
                            Entry_nro5.TextColor = Color.FromHex("#d3a43c");
                            Stack2012.IsVisible = true;
                            break;
                    }
                    break;


                case 2010:

                    switch (tipo)
                    {
                        case 1:
                            this.BackgroundImageSource = "listrada2010";
                            Entry_name6.TextColor = Color.FromHex("#d3a43c");
                            Label_name6.TextColor = Color.FromHex("#d3a43c");
                            Label_nro6.TextColor = Color.FromHex("#d3a43c");
                            Entry_nro6.TextColor = Color.FromHex("#d3a43c");
                            Stack2010.IsVisible = true;
                            break;

                        case 2:
                            this.BackgroundColor = Color.FromHex("#FC6E58");
                            Entry_name6.TextColor = Color.FromHex("#140B1E");
                            Label_name6.TextColor = Color.FromHex("#140B1E");
                            Label_nro6.TextColor = Color.FromHex("#140B1E");
                            Entry_nro6.TextColor = Color.FromHex("#140B1E");
                            Stack2010.IsVisible = true;
                            break;

                        case 3:
                            this.BackgroundColor = Color.FromHex("#7DCBBA");
                            Entry_name6.TextColor = Color.FromHex("#0A5083");
                            Label_name6.TextColor = Color.FromHex("#0A5083");
                            Label_nro6.TextColor = Color.FromHex("#0A5083");
                            Entry_nro6.TextColor = Color.FromHex("#0A5083");
                            Stack2010.IsVisible = true;
                            break;
                    }
                    break;


                case 2007:

                    switch (tipo)
                    {
                        case 1:
                            this.BackgroundImageSource = "listrada2007";
                            Entry_name7.TextColor = Color.FromHex("#d3a43c");
                            Label_name7.TextColor = Color.FromHex("#d3a43c");
                            Label_nro7.TextColor = Color.FromHex("#d3a43c");
                            Entry_nro7.TextColor = Color.FromHex("#d3a43c");
                            Stack2007.IsVisible = true;
                            break;

                        case 2:
                            this.BackgroundColor = Color.FromHex("#FA8615"); 
                            Entry_name7.TextColor = Color.FromHex("#000");
                            Label_name7.TextColor = Color.FromHex("#000");
                            Label_nro7.TextColor = Color.FromHex("#000");
                            Entry_nro7.TextColor = Color.FromHex("#000");
                            Stack2007.IsVisible = true;
                            break;

                        case 3:
                            this.BackgroundColor = Color.FromHex("#DAF602");
                            Entry_name7.TextColor = Color.FromHex("#0E2021");
                            Label_name7.TextColor = Color.FromHex("#0E2021");
                            Label_nro7.TextColor = Color.FromHex("#0E2021");
                            Entry_nro7.TextColor = Color.FromHex("#0E2021");
                            Stack2007.IsVisible = true;
                            break;
                    }
                    break;


                // 1992 defines no model 3. With tipo 3 the page stays unstyled here, while the ad
                // load, TraduzTela and the name seeding below still run.
                case 1992:

                    switch (tipo)
                    {
                        case 1:
                            this.BackgroundImageSource = "listrada1992";
                            Entry_name8.TextColor = Color.FromHex("#fff");
                            Label_name8.TextColor = Color.FromHex("#fff");
                            Label_nro8.TextColor = Color.FromHex("#fff");
                            Entry_nro8.TextColor = Color.FromHex("#fff");
                            Stack1992.IsVisible = true;
                            break;

                        case 2:
                            this.BackgroundColor = Color.FromHex("#E47A5A"); 
                            Entry_name8.TextColor = Color.FromHex("#000");
                            Label_name8.TextColor = Color.FromHex("#000");
                            Label_nro8.TextColor = Color.FromHex("#000");
                            Entry_nro8.TextColor = Color.FromHex("#000");
                            Stack1992.IsVisible = true;
                            break;
                    }
                    break;
            }

            //Inicializa o anúncio multimídia
            MarcTron.Plugin.CrossMTAdmob.Current.LoadInterstitial("ca-app-pub-0000000000000000/0000000000");

            // Runs after the styling and the ad request whichever case matched, including when
            // none did. defaultname is read only after this call returns, so any value set during
            // it reaches the entries.
            TraduzTela();

            // All ten name entries are filled, not just the visible season's. This way the shown
            // entry gets defaultname whichever stack the switch selected, and the hidden ones
            // receive it too.
            Entry_name.Text = defaultname;
            Entry_name1.Text = defaultname;
            Entry_name2.Text = defaultname;
            Entry_name3.Text = defaultname;
            Entry_name4.Text = defaultname;
            Entry_name5.Text = defaultname;
            Entry_name6.Text = defaultname;
            Entry_name7.Text = defaultname;
            Entry_name8.Text = defaultname;
            Entry_name9.Text = defaultname;
        }
    }
}
