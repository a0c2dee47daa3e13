using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using BarcaWPP;
using Phone;
using Plugin.Screenshot;
using Xamarin.Forms;
using Xunit;

// Application.Current, DependencyService and Device.PlatformServices are global.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BarcaWPP.Tests
{
    /// <summary>
    /// The app's jobs: the app started on the stand-in phone, driven through the pages' own
    /// buttons.
    /// </summary>
    public class TelasTests : IDisposable
    {
        // What the phone prints: its alerts, shares and gallery refreshes.
        readonly StringWriter console = new StringWriter();
        /// <summary>
        /// xUnit builds a new instance for each test case, so every test gets its own empty folder,
        /// and Dispose removes it along with every picture written there.
        /// </summary>
        readonly string home = Directory.CreateTempSubdirectory().FullName;

        public TelasTests()
        {
            // The phone's data and gallery folders go under a home of the test's own.
            Environment.SetEnvironmentVariable("HOME", home);
            // Unsets the switches that some tests set, so the stub's defaults apply again: OS
            // version 14.0 and storage permission granted.
            Environment.SetEnvironmentVariable("PHONE_OS_VERSION", null);
            Environment.SetEnvironmentVariable("PHONE_STORAGE_PERMISSION", null);
            // Redirected before Liga, so every line the phone prints during the test lands in this
            // test's writer and none from earlier tests.
            Console.SetOut(console);
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            // Registers the device services again and makes a new App, which becomes
            // Application.Current; this also drops any service a previous test registered in their
            // place.
            Telefone.Liga();
        }

        /// <summary>
        /// Only the folder is removed here; the global app and services stay until the next
        /// constructor's Liga replaces them.
        /// </summary>
        public void Dispose() => Directory.Delete(home, true);

        /// <summary>
        /// Read anew on each use, because a tap can replace MainPage with another page.
        /// </summary>
        static Page Pagina => Application.Current.MainPage;

        static T Achar<T>(string nome) => Pagina.FindByName<T>(nome);

        /// <summary>
        /// Taps run in order, each on whatever page the previous tap left shown. A name not visible
        /// on that page only prints a message, so a wrong path shows up as a failed assertion, not
        /// an exception.
        /// </summary>
        static void Toca(params string[] botoes)
        {
            foreach (var botao in botoes)
                Telefone.Executa("tap " + botao);
        }

        [Fact]
        public void Inicio_MostraAPaginaPrincipal()
        {
            Assert.IsType<MainPage>(Pagina);
            Assert.Equal("Classic Models", Achar<Button>("btnClassicos").Text);
        }

        /// <summary>
        /// Current seasons are told apart by the visitor button's text colour, classic ones below
        /// by its background. Colours are compared as parsed Color values, so the case of the hex
        /// digits doesn't matter.
        /// </summary>
        [Theory]
        [InlineData("s2025", "#CB2438")]
        [InlineData("s2024", "#2e69c1")]
        [InlineData("s2023", "#2b3d5a")]
        [InlineData("s2022", "#1E2144")]
        [InlineData("s2020", "#cca36d")]
        public void TemporadaAtual_AbreOMenuNasSuasCores(string botao, string corVisitante)
        {
            Toca(botao);

            Assert.IsType<Menu>(Pagina);
            Assert.Equal(Color.FromHex(corVisitante), Achar<Button>("BotaoVisitante").TextColor);
        }

        [Theory]
        [InlineData("s1992", "#E47A5A")]
        [InlineData("s2006", "#FA8615")]
        [InlineData("s2010", "#FC6E58")]
        [InlineData("s2012", "#E15716")]
        [InlineData("s2018", "#CEE883")]
        public void ModeloClassico_AbreOMenuNasSuasCores(string botao, string corVisitante)
        {
            // Classic seasons are reached through ClassicosMenu, so the path takes two taps.
            Toca("btnClassicos", botao);

            Assert.IsType<Menu>(Pagina);
            Assert.Equal(Color.FromHex(corVisitante), Achar<Button>("BotaoVisitante").BackgroundColor);
        }

        [Fact]
        public void ModelosClassicos_VoltarLevaAPaginaPrincipal()
        {
            Toca("btnClassicos");
            Assert.IsType<ClassicosMenu>(Pagina);

            Toca("BotaoVoltar");
            Assert.IsType<MainPage>(Pagina);
        }

        [Fact]
        public void Menu_AbreACamisetaDaTemporadaEDoModelo()
        {
            // The test expects the 2022 menu's third shirt to show the 2021 kit: background
            // third21, Stack2021 visible and Stack2022 hidden.
            Toca("s2022", "BotaoTerceiraCamiseta");

            Assert.IsType<Camiseta>(Pagina);
            Assert.Equal("third21", ((FileImageSource)Pagina.BackgroundImageSource).File);
            Assert.True(Achar<StackLayout>("Stack2021").IsVisible);
            Assert.False(Achar<StackLayout>("Stack2022").IsVisible);
        }

        [Fact]
        public void Menu1992_NaoTemTerceiraCamiseta()
        {
            // The third tap targets a hidden button, and Executa skips invisible targets, so the
            // page stays Menu.
            Toca("btnClassicos", "s1992", "BotaoTerceiraCamiseta");

            Assert.IsType<Menu>(Pagina);
            Assert.False(Achar<Button>("BotaoTerceiraCamiseta").IsVisible);
        }

        /// <summary>
        /// Back from Menu returns to where the season was picked: MainPage for a current season,
        /// ClassicosMenu for a classic one.
        /// </summary>
        [Theory]
        [InlineData(new[] { "s2020" }, typeof(MainPage))]
        [InlineData(new[] { "btnClassicos", "s2018" }, typeof(ClassicosMenu))]
        public void Menu_VoltarDependeDaTemporada(string[] caminho, Type destino)
        {
            Toca(caminho);
            Toca("BotaoVoltar");

            Assert.IsType(destino, Pagina);
        }

        [Fact]
        public void Camiseta_MostraONomePadraoEONumeroEAceitaOsDigitados()
        {
            Toca("s2025", "BotaoHome");

            Assert.True(Achar<StackLayout>("Stack2024").IsVisible);
            Assert.Equal("PUT YOUR NAME HERE", Achar<Entry>("Entry_name9").Text);
            Assert.Equal("10", Achar<Entry>("Entry_nro9").Text);

            // Split with a limit of three keeps everything after the name, so the whole "PEDRI
            // GONZALEZ", space included, becomes the entry's text.
            Telefone.Executa("type Entry_name9 PEDRI GONZALEZ");
            Telefone.Executa("type Entry_nro9 8");
            Assert.Equal("PEDRI GONZALEZ", Achar<Entry>("Entry_name9").Text);
            Assert.Equal("8", Achar<Entry>("Entry_nro9").Text);
        }

        [Theory]
        [InlineData("en-GB", "Classic Models", "Back", "Home", "PUT YOUR NAME HERE")]
        [InlineData("es-MX", "Modelos Clásicos", "Volver", "Local", "INTRODUZCA SU NOMBRE AQUI")]
        [InlineData("pt-BR", "Modelos Clássicos", "Voltar", "Tradicional", "DIGITE SEU NOME AQUI")]
        public void Telas_FalamOIdiomaDoTelefone(string cultura, string classicos, string voltar, string home, string nome)
        {
            // A second App is started after the culture changes, so its pages are built under that
            // culture rather than the constructor's en-US.
            CultureInfo.CurrentCulture = new CultureInfo(cultura);
            Telefone.Liga();
            Assert.Equal(classicos, Achar<Button>("btnClassicos").Text);

            Toca("btnClassicos");
            Assert.Equal(voltar, Achar<Button>("BotaoVoltar").Text);

            Toca("s2010");
            Assert.Equal(home, Achar<Button>("BotaoHome").Text);

            Toca("BotaoHome");
            Assert.Equal(nome, Achar<Entry>("Entry_name6").Text);
        }

        [Fact]
        public void Salvar_GuardaNaGaleriaOPapelDeParedeComONomeEONumeroDigitados()
        {
            Toca("s2025", "BotaoHome");
            Telefone.Executa("type Entry_name9 PEDRI");
            Telefone.Executa("type Entry_nro9 8");
            Toca("Btn_Save");

            // Assert.Single expects exactly one CrossScreenshot capture in the gallery. The stub's
            // capture is the text of the visible page, so its contents show what was on screen:
            // the typed name and number as labels, with no entry or button visible.
            string imagem = File.ReadAllText(Assert.Single(Directory.GetFiles(Tela.Galeria, "screenshot_*")));
            Assert.Contains("label Label_name9 \"PEDRI\"", imagem);
            Assert.Contains("label Label_nro9 \"8\"", imagem);
            Assert.DoesNotContain("entry", imagem);
            Assert.DoesNotContain("button", imagem);
            // The success alert reaches this writer through Telefone's alert subscription.
            Assert.Contains("Wallpaper saved to gallery successfully.", console.ToString());
            Assert.True(Achar<Button>("Btn_Share").IsVisible);
            Assert.True(Achar<Button>("Btn_Voltar").IsVisible);
            Assert.False(Achar<Button>("Btn_Save").IsVisible);
        }

        [Fact]
        public void SalvarAbaixoDaVersao10_SalvaPeloServicoDeImagemComONomeDatado()
        {
            // Below OS version 10, the test expects the save to go through
            // IImageService.SaveImageToGallery under a barca_wpp name instead of a screenshot_
            // one.
            Environment.SetEnvironmentVariable("PHONE_OS_VERSION", "9.0");
            Toca("s2020", "BotaoHome", "Btn_Save");

            string imagem = Assert.Single(Directory.GetFiles(Tela.Galeria));
            Assert.Matches(@"^barca_wpp\d{8}_\d{9}\.jpg$", Path.GetFileName(imagem));
            Assert.Contains("label Label_name3 \"PUT YOUR NAME HERE\"", File.ReadAllText(imagem));

            // A second save on the same day keeps the first picture.
            Toca("Btn_Voltar", "BotaoHome", "Btn_Save");
            // Two files mean the second save's name differed from the first.
            Assert.Equal(2, Directory.GetFiles(Tela.Galeria).Length);
        }

        [Fact]
        public void SalvarSemPermissao_NaoFazNada()
        {
            // With permission denied, the test expects no file written and the editing views still
            // shown.
            Environment.SetEnvironmentVariable("PHONE_STORAGE_PERMISSION", "denied");
            Toca("s2025", "BotaoHome", "Btn_Save");

            Assert.Empty(Directory.GetFiles(Tela.Galeria));
            Assert.True(Achar<Entry>("Entry_name9").IsVisible);
            Assert.True(Achar<Button>("Btn_Save").IsVisible);
        }

        [Fact]
        public void Compartilhar_EnviaACapturaEApagaOArquivoTemporario()
        {
            Toca("s2025", "BotaoHome");
            Telefone.Executa("type Entry_name9 PEDRI");
            Toca("Btn_Save", "Btn_Share");

            // The share is expected to use this file in the app's local data folder. The stub's
            // share copies it under Shared beside the gallery, which is how its contents can still
            // be read after the file itself is deleted.
            string temporario = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "temp_image.jpg");
            Assert.Contains($"[share] {temporario} as image/jpeg", console.ToString());
            Assert.False(File.Exists(temporario));
            Assert.Contains("label Label_name9 \"PEDRI\"", File.ReadAllText(Path.Combine(Tela.Galeria, "..", "Shared", "temp_image.jpg")));
            // After sharing, the shirt is expected back in its editing state with the default
            // name.
            Assert.Equal("PUT YOUR NAME HERE", Achar<Entry>("Entry_name9").Text);
            Assert.True(Achar<Entry>("Entry_name9").IsVisible);
            Assert.False(Achar<Button>("Btn_Share").IsVisible);
        }

        [Fact]
        public void CamisetaVoltar_AbreOMenuDaTemporada()
        {
            // Back from a saved shirt opens the season's Menu, recognised here by the 2025 visitor
            // text colour.
            Toca("s2025", "BotaoVisitante", "Btn_Save", "Btn_Voltar");

            Assert.IsType<Menu>(Pagina);
            Assert.Equal(Color.FromHex("#CB2438"), Achar<Button>("BotaoVisitante").TextColor);
        }

        /// <summary>
        /// An image service whose members all throw, standing in for a failing device.
        /// </summary>
        class ImagensQueFalham : IImageService
        {
            public Task<byte[]> CaptureScreenshotAsync() => throw new IOException("no screen");
            public Task ShareImage(string filePath, string contentType) => throw new IOException();
            public Task SaveImageToGallery(byte[] imageBytes, string fileName) => throw new IOException();
            public Task AtualizaGaleria() => throw new IOException();
        }

        [Fact]
        public void CapturaQueFalha_MostraOErroEUmNovoMenu()
        {
            Environment.SetEnvironmentVariable("PHONE_OS_VERSION", "9.0");
            Toca("s2025", "BotaoHome", "Btn_Save");
            // Registered after the first save succeeds, so only the later actions meet the failing
            // service.
            DependencyService.Register<IImageService, ImagensQueFalham>();

            // Share fails because the capture throws; the test expects an Error alert and a fresh
            // Menu.
            Toca("Btn_Share");
            Assert.IsType<Menu>(Pagina);
            Assert.Contains("[alert] Error:", console.ToString());

            Toca("BotaoHome", "Btn_Save");
            Assert.IsType<Menu>(Pagina);
            // Splitting on the alert prefix gives one more piece than there are alerts, so three
            // pieces mean two Error alerts: the second save failed as well.
            Assert.Equal(2, console.ToString().Split("[alert] Error:").Length - 1);
        }
    }
}
