using System;
using System.Globalization;
using System.IO;
using BarcaWPP;
using Phone;
using Xamarin.Forms;
using Xunit;

// Application.Current, DependencyService and Device.PlatformServices are global.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BarcaWPP.Tests
{
    /// <summary>
    /// Jobs 1 to 6: the app started on the stand-in phone, driven through the pages' own buttons.
    /// </summary>
    public class TelasTests
    {
        public TelasTests()
        {
            // The phone's data and gallery folders go under a home of the test's own.
            Environment.SetEnvironmentVariable("HOME", Directory.CreateTempSubdirectory().FullName);
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            Telefone.Liga();
        }

        static Page Pagina => Application.Current.MainPage;

        static T Achar<T>(string nome) => Pagina.FindByName<T>(nome);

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
            Toca("s2022", "BotaoTerceiraCamiseta");

            Assert.IsType<Camiseta>(Pagina);
            Assert.Equal("third21", ((FileImageSource)Pagina.BackgroundImageSource).File);
            Assert.True(Achar<StackLayout>("Stack2021").IsVisible);
            Assert.False(Achar<StackLayout>("Stack2022").IsVisible);
        }

        [Fact]
        public void Menu1992_NaoTemTerceiraCamiseta()
        {
            Toca("btnClassicos", "s1992", "BotaoTerceiraCamiseta");

            Assert.IsType<Menu>(Pagina);
            Assert.False(Achar<Button>("BotaoTerceiraCamiseta").IsVisible);
        }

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

            Telefone.Executa("type Entry_name9 PEDRI GONZALEZ");
            Telefone.Executa("type Entry_nro9 8");
            Assert.Equal("PEDRI GONZALEZ", Achar<Entry>("Entry_name9").Text);
            Assert.Equal("8", Achar<Entry>("Entry_nro9").Text);
        }

        [Theory]
        [InlineData("en-GB", "Classic Models", "Back", "Home", "PUT YOUR NAME HERE")]
        [InlineData("es-MX", "Modelos Clássicos", "Volver", "Local", "INTRODUZCA SU NOMBRE AQUI")]
        [InlineData("pt-BR", "Modelos Clássicos", "Voltar", "Tradicional", "DIGITE SEU NOME AQUI")]
        public void Telas_FalamOIdiomaDoTelefone(string cultura, string classicos, string voltar, string home, string nome)
        {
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
    }
}
