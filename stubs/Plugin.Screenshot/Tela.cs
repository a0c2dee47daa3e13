// Part of the screenshot stand-in: the phone's screen as text, the one piece of code that both
// prints the screen on the stand-in phone and captures it.
using System;
using System.Text;
using Xamarin.Forms;

namespace Plugin.Screenshot
{
    public static class Tela
    {
        /// <summary>
        /// The phone's gallery folder: the user's pictures folder.
        /// </summary>
        public static string Galeria => Environment.GetFolderPath(Environment.SpecialFolder.MyPictures, Environment.SpecialFolderOption.DoNotVerify);

        public static byte[] Captura() => Encoding.UTF8.GetBytes(Texto(Application.Current.MainPage));

        /// <summary>
        /// The page's name and background, then each visible view in the page's order, with its
        /// x:Name, text and colours. A hidden layout hides all it holds.
        /// </summary>
        public static string Texto(Page pagina)
        {
            var texto = new StringBuilder();
            texto.AppendLine($"== {pagina.GetType().Name} background {Cor(pagina.BackgroundColor)} {(pagina.BackgroundImageSource as FileImageSource)?.File}".TrimEnd());
            Escreve(pagina, texto);
            return texto.ToString();
        }

        static void Escreve(Element elemento, StringBuilder texto)
        {
            foreach (var filho in ((IElementController)elemento).LogicalChildren)
            {
                if (filho is VisualElement visual && !visual.IsVisible)
                    continue;
                string nome = filho.StyleId == null ? "" : filho.StyleId + " ";
                switch (filho)
                {
                    case Image imagem:
                        texto.AppendLine($"  image {nome}{(imagem.Source as FileImageSource)?.File}");
                        break;
                    case Label label:
                        texto.AppendLine($"  label {nome}\"{label.Text}\" {Cor(label.TextColor)}");
                        break;
                    case Entry entry:
                        texto.AppendLine($"  entry {nome}[{entry.Text}] {Cor(entry.TextColor)}");
                        break;
                    case Button botao:
                        texto.AppendLine($"  button {nome}\"{botao.Text}\" {Cor(botao.TextColor)} on {Cor(botao.BackgroundColor)}");
                        break;
                    case Layout _:
                        Escreve(filho, texto);
                        break;
                    default:
                        texto.AppendLine($"  {filho.GetType().Name} {nome}".TrimEnd());
                        break;
                }
            }
        }

        static string Cor(Color cor) => cor.IsDefault ? "default" : cor.ToHex();
    }
}
