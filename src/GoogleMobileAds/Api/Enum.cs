/*
 * Declares two enums: Gender with values 0 to 2, and NativeAdType with one member.
 */
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown = 0,
        Male = 1,
        Female = 2
    }

    public enum NativeAdType
    {
        CustomTemplate
    }
}
