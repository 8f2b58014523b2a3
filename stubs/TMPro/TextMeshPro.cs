// Stand-in for TextMesh Pro's world-space text: not the package.
using UnityEngine;

namespace TMPro
{
    public class TextMeshPro : MonoBehaviour
    {
        public string text;
    }
}
