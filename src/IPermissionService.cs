using System.Threading.Tasks;

namespace BarcaWPP
{
    /// <summary>
    /// The device's permission requests, handed to DependencyService by the platform.
    /// </summary>
    public interface IPermissionService
    {
        Task<bool> RequestStoragePermissions();
    }
}
