/*
 * Named font size choices; with no explicit values, Default is 0 and each later name counts up by
 * one.
 */
namespace BelneTo.DEM.Core
{
	public enum AFontSizes
	{
		Default,
		Medium,
		Small1,
		Small2,
		SmallTabFont,
		Small3,
		Small3point5,
		Small4,
		Small5,
		Large1,
		Large2,
		Large3,
		Large4,
		Large5,
		Large6,
		Large,
		XLarge,
		XXLarge,
		XXXLarge,
		XXXXLarge,
		XXXXXLarge,
		XXXXXXLarge,
		Normal,
		Small,
		XSmall,
		XXSmall,
		XXXSmall,
		XXXXSmall
	}
}
