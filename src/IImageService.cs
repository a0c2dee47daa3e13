using System.Threading.Tasks;

namespace BarcaWPP
{
    /// <summary>
    /// The device's image services, handed to DependencyService by the platform.
    /// </summary>
    public interface IImageService
    {
        Task<byte[]> CaptureScreenshotAsync();

        /// <summary>
        /// Shares the file at filePath as contentType.
        /// </summary>
        Task ShareImage(string filePath, string contentType);

        Task SaveImageToGallery(byte[] imageBytes, string fileName);

        Task AtualizaGaleria();
    }
}
