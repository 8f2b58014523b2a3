/*
 * ScriptableObject asset that pairs each WindowId with the prefab to instantiate for it. It is
 * created from the Gameplay/WindowsConfig asset menu.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Code.Gameplay.Windows.Configs
{
    [System.Serializable]
    public class WindowConfig
    {
        public WindowId Id;
        public GameObject Prefab;
    }

    [CreateAssetMenu(fileName = "windowsConfig", menuName = "Gameplay/WindowsConfig")]
    public class WindowsConfig : ScriptableObject
    {
        public List<WindowConfig> WindowConfigs;
    }
}
