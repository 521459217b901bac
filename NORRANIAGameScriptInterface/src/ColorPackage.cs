/*
 * Named set of five color shades; a new package starts with an empty name and every shade
 * transparent.
 */
using System;

namespace NORRANIAGameScriptInterface
{
	[Serializable]
	public class ColorPackage
	{
		public string Name;
		public Color Shade1;
		public Color Shade2;
		public Color Shade3;
		public Color Shade4;
		public Color Shade5;

		public ColorPackage()
		{
			Name = "";
			Shade1 = Color.Transparent;
			Shade2 = Color.Transparent;
			Shade3 = Color.Transparent;
			Shade4 = Color.Transparent;
			Shade5 = Color.Transparent;
		}
	}
}
