/*
 * Taskbar screen edge, numbered from 0, with -1 marking an unknown position.
 */
namespace MetroFramework.Native
{
	public enum TaskbarPosition
	{
		Unknown = -1,
		Left = 0,
		Top = 1,
		Right = 2,
		Bottom = 3
	}
}
