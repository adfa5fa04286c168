// Stand-in for the MetroFramework UI library, which no package registry serves: the colour styles the forms name.
namespace MetroFramework
{
	public enum MetroColorStyle
	{
		Default,
		Silver,
		Orange
	}
}
