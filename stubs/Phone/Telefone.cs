// The stand-in phone: a console program that stands in for the phone and for Xamarin.Forms' Android
// platform. It gives Xamarin.Forms its platform, registers the device services, starts the app's
// own App, prints the page shown and runs the commands typed on standard input:
//   tap NAME          clicks the button of that x:Name
//   type NAME TEXT    sets that entry's text
using System;
using System.IO;
using BarcaWPP;
using Plugin.Screenshot;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    public static class Telefone
    {
        static readonly object alertas = new object();

        static Telefone()
        {
            var plataforma = new Plataforma();
            Device.PlatformServices = plataforma;
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(plataforma);
            // An alert prints on the console and is answered with its button.
            MessagingCenter.Subscribe<Page, AlertArguments>(alertas, Page.AlertSignalName, (pagina, alerta) =>
            {
                Console.WriteLine($"[alert] {alerta.Title}: {alerta.Message} [{alerta.Cancel}]");
                alerta.SetResult(false);
            });
        }

        /// <summary>
        /// Registers the device services, makes the app's data and gallery folders and starts the app.
        /// </summary>
        public static App Liga()
        {
            DependencyService.Register<IImageService, Imagens>();
            DependencyService.Register<IPermissionService, Permissoes>();
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify));
            Directory.CreateDirectory(Tela.Galeria);
            return new App();
        }

        /// <summary>
        /// Runs one command on the page shown, which counts as attached to the platform from then on.
        /// </summary>
        public static void Executa(string linha)
        {
            var pagina = Application.Current.MainPage;
            pagina.IsPlatformEnabled = true;
            string[] partes = linha.Trim().Split(' ', 3);
            string nome = partes.Length > 1 ? partes[1] : "";
            if (partes[0] == "tap" && pagina.FindByName(nome) is Button botao && Visivel(botao))
                ((IButtonController)botao).SendClicked();
            else if (partes[0] == "type" && pagina.FindByName(nome) is Entry entry && Visivel(entry))
                entry.Text = partes.Length > 2 ? partes[2] : "";
            else if (partes[0] == "tap" || partes[0] == "type")
                Console.WriteLine($"nothing named {nome} to {partes[0]} on the screen");
            else
                Console.WriteLine("commands: tap NAME, type NAME TEXT");
        }

        static bool Visivel(Element elemento) =>
            elemento is Page || elemento is VisualElement visual && visual.IsVisible && Visivel(visual.Parent);

        static void Main()
        {
            Liga();
            Console.Write(Tela.Texto(Application.Current.MainPage));
            string linha;
            while ((linha = Console.ReadLine()) != null)
            {
                if (Console.IsInputRedirected)
                    Console.WriteLine("> " + linha);
                Executa(linha);
                Console.Write(Tela.Texto(Application.Current.MainPage));
            }
        }
    }
}
