// Stand-in for the ads plugin's AdRequest: the interfaces in src/ only name the type.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}
}
