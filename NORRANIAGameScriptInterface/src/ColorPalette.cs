/*
 * Groups three string arrays naming color packages, one tier each for primary, secondary and
 * tertiary colors.
 */
using System;

namespace NORRANIAGameScriptInterface
{
	[Serializable]
	public class ColorPalette
	{
		public string[] PrimaryColorPackages;
		public string[] SecondaryColorPackages;
		public string[] TertiaryColorPackages;

		public ColorPalette(string[] primaryColorPackages, string[] secondaryColorPackages, string[] tertiaryColorPackages)
		{
			// Arrays are stored by reference, so later changes to the caller's arrays show through
			// here.
			PrimaryColorPackages = primaryColorPackages;
			SecondaryColorPackages = secondaryColorPackages;
			TertiaryColorPackages = tertiaryColorPackages;
		}
	}
}
