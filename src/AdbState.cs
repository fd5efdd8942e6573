/*
 * Asks adb for one device's state and adds an "adb " prefix to the device and recovery states so
 * they read like Main's list.
 */
namespace TOOL_ALL_IN_ONE
{
    using TOOL_ALL_IN_ONE.My;

    public class AdbState
    {
        public string Check(string serial)
        {
            string state = MyProject.Forms.Main.RunTool("adb.exe", "-s " + serial + " get-state").Trim().Split('\n')[0].Trim();
            if (state.StartsWith("error: device ")) {
                // Drops the 14-character "error: device " prefix and the trailing dot, e.g.
                // "error: device unauthorized." becomes "unauthorized".
                state = state.Substring(14).TrimEnd('.');
            }
            if (state == "device" || state == "recovery") {
                return "adb " + state;
            }
            return state;
        }
    }
}
