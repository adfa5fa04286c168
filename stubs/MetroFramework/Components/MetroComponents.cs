// Stand-in for the MetroFramework UI library, which no package registry serves: the components the forms place.
using System.ComponentModel;

namespace MetroFramework.Components
{
	public class MetroStyleManager : Component
	{
		public MetroStyleManager() { }

		public MetroStyleManager(IContainer container) { container?.Add(this); }

		public MetroColorStyle Style { get; set; }

		public MetroThemeStyle Theme { get; set; }
	}

	public class MetroStyleExtender : Component
	{
		public MetroStyleExtender() { }

		public MetroStyleExtender(IContainer container) { container?.Add(this); }

		public MetroThemeStyle Theme { get; set; }
	}
}
