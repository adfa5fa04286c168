/*
 * Card read/write contract; a read returns its data through a ref string.
 */
namespace belbebex.wpos.App.Components.SystemSetting
{
	public interface ICard
	{
		bool ReadCard(string comp, ref string data);

		bool WriteCard(string comp, string data);

		bool CloseCom();
	}
}
