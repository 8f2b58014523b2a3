// Stand-in for Unity's Input and KeyCode: not the engine. The keys come from Engine.HoldKeys.
namespace UnityEngine
{
    public enum KeyCode
    {
        Escape, A, C, D, E, F, R, S, W, UpArrow, DownArrow, RightArrow, LeftArrow,
    }

    /// <summary>
    /// The default axes: Horizontal on A/D and the side arrows, Vertical on S/W and the up/down arrows, unsmoothed.
    /// </summary>
    public static class Input
    {
        public static bool GetKey(KeyCode key) => Engine.held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => Engine.held.Contains(key) && !Engine.previous.Contains(key);
        public static bool GetKeyUp(KeyCode key) => !Engine.held.Contains(key) && Engine.previous.Contains(key);

        public static float GetAxisRaw(string axisName) => axisName switch
        {
            "Horizontal" => Pair(KeyCode.D, KeyCode.RightArrow) - Pair(KeyCode.A, KeyCode.LeftArrow),
            "Vertical" => Pair(KeyCode.W, KeyCode.UpArrow) - Pair(KeyCode.S, KeyCode.DownArrow),
            _ => 0f,
        };

        private static float Pair(KeyCode key, KeyCode other) => GetKey(key) || GetKey(other) ? 1f : 0f;
    }
}
