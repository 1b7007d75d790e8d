// Stand-in for the ads plugin's AdSize: the interfaces in src/ only name the type.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}
}
