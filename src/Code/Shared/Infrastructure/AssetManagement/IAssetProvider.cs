/*
 * Loads a GameObject asset by path; ResourcesAssetProvider looks the path up under Resources.
 */
using UnityEngine;

namespace Code.Shared.Infrastructure.AssetManagement
{
    public interface IAssetProvider
    {
        GameObject LoadAsset(string path);
    }
}
