/*
 * Two interfaces with the same settable color style, theme and style manager properties, one for
 * components and one for forms.
 */
using MetroFramework.Components;

namespace MetroFramework.Interfaces
{
	public interface IMetroComponent
	{
		MetroColorStyle Style { get; set; }

		MetroThemeStyle Theme { get; set; }

		MetroStyleManager StyleManager { get; set; }
	}

	public interface IMetroForm
	{
		MetroColorStyle Style { get; set; }

		MetroThemeStyle Theme { get; set; }

		MetroStyleManager StyleManager { get; set; }
	}
}
