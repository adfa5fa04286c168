// Stand-in for the MetroFramework UI library, which no package registry serves: the components the forms place.
using System.ComponentModel;

namespace MetroFramework.Components
{
	/// <summary>
	/// Named by the MetroFramework interfaces; no form places one.
	/// </summary>
	public class MetroStyleManager : Component
	{
	}

	public class MetroStyleExtender : Component
	{
		public MetroStyleExtender(IContainer container) { container?.Add(this); }
	}
}
