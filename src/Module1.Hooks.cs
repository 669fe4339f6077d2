using System.Runtime.InteropServices;

/// <summary>
/// The part of the module that holds the window hook; 0 while no hook is set.
/// </summary>
internal partial class Module1
{
	internal static int hookHandle = 0;

	[DllImport("user32.dll")]
	internal static extern int UnhookWindowsHookEx(int hook);
}
