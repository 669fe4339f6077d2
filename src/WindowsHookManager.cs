/*
 * Unhooks the hook whose handle Module1 holds, then zeroes that handle, so later ReleaseHooks
 * calls do nothing.
 */
using System.Windows.Forms;
using System.Security.Policy;
using Suitcase.AgentInterface;


namespace Suitcase.AgentInterface
{
    public class WindowsHookManager
    {

        public static unsafe void ReleaseHooks()
        {
            if (Module1.hookHandle != 0)
            {
                Module1.UnhookWindowsHookEx(Module1.hookHandle);
                Module1.hookHandle = 0;
            }
        }
    }
}
