// Part of the stand-in phone: the device services that the app's platform part hands to
// DependencyService, each doing its work on this machine's files before its task returns.
using System;
using System.IO;
using System.Threading.Tasks;
using BarcaWPP;
using Plugin.Screenshot;

namespace Phone
{
    class Permissoes : IPermissionService
    {
        /// <summary>
        /// Granted, unless PHONE_STORAGE_PERMISSION is "denied".
        /// </summary>
        public Task<bool> RequestStoragePermissions() =>
            Task.FromResult(Environment.GetEnvironmentVariable("PHONE_STORAGE_PERMISSION") != "denied");
    }

    class Imagens : IImageService
    {
        public Task<byte[]> CaptureScreenshotAsync() => Task.FromResult(Tela.Captura());

        /// <summary>
        /// The gallery keeps the picture under the given file name.
        /// </summary>
        public Task SaveImageToGallery(byte[] imageBytes, string fileName)
        {
            File.WriteAllBytes(Path.Combine(Tela.Galeria, fileName), imageBytes);
            return Task.CompletedTask;
        }

        /// <summary>
        /// The share sheet: says what is shared and keeps a copy beside the gallery.
        /// </summary>
        public Task ShareImage(string filePath, string contentType)
        {
            string compartilhadas = Directory.CreateDirectory(Path.Combine(Tela.Galeria, "..", "Shared")).FullName;
            File.Copy(filePath, Path.Combine(compartilhadas, Path.GetFileName(filePath)), true);
            Console.WriteLine($"[share] {filePath} as {contentType}, copy kept in {compartilhadas}");
            return Task.CompletedTask;
        }

        public Task AtualizaGaleria()
        {
            Console.WriteLine($"[gallery] {Directory.GetFiles(Tela.Galeria).Length} pictures in {Tela.Galeria}");
            return Task.CompletedTask;
        }
    }
}
