/*
 * Chooses between showing something as text or as an image.
 */
namespace belbebex.wpos.App.Components.PosConfig.PosConfigUtil
{
	public enum ShowType
	{
		Text,
		Image
	}
}
