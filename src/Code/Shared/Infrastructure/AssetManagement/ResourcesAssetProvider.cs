using UnityEngine;

namespace Code.Shared.Infrastructure.AssetManagement
{
    /// <summary>
    /// Loads assets by their path under a Resources folder.
    /// </summary>
    public class ResourcesAssetProvider : IAssetProvider
    {
        public GameObject LoadAsset(string path) =>
            Resources.Load<GameObject>(path);
    }
}
