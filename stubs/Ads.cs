// Plain stand-ins for the ad services: they fetch no ad.
namespace GoogleMobileAds.Api {
	public class AdRequest { }
	public class AdSize { }
}

public static class FlurryBanner {
	public static void Hide() => System.Console.WriteLine("banner hidden");
}
