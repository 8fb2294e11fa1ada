/*
 * Nineteen website kinds with implicit values 0 to 18, so inserting a member renumbers every later
 * one.
 */
namespace Ixledor.Common.Wpf.Resources.Enums {
	public enum WebsiteType {
		Alternate,
		Behance,
		Dribbble,
		Facebook,
		Flickr,
		Foursquare,
		GoldenLine,
		GooglePlus,
		Instagram,
		LinkedIn,
		StackOverflow,
		TripAdvisor,
		Twitter,
		Viadeo,
		Website,
		Xing,
		Yelp,
		YouTube,
		ZoomInfo
	}
}
