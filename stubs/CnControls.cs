// Stand-in of the on-screen joystick asset's input manager (not the asset's code): the virtual
// axes and buttons of a touch screen, set by the player's `stick` and `button` commands.
using System.Collections.Generic;

namespace CnControls
{
    public static class CnInputManager
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static HashSet<string> pending = new HashSet<string>(), down = new HashSet<string>();

        public static void SetAxis(string name, float value) => axes[name] = value;
        public static void Press(string name) => pending.Add(name);

        internal static void BeginFrame()
        {
            down = pending;
            pending = new HashSet<string>();
        }

        public static float GetAxis(string name) => axes.TryGetValue(name, out var v) ? v : 0;
        public static bool GetButtonDown(string name) => down.Contains(name);
    }
}
