/*
 * Loads PNG images embedded in the executing assembly and caches them by key. A product-specific
 * resource under AppCommon.ProName wins over the shared one, and the stream image is copied into a
 * Bitmap so the stream can be closed. Misses are cached as null, and each key returns the same
 * shared Image instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.IO;

namespace AppClient {
	public class AppResource {
		static Dictionary<string, Image> mResourceMap = new Dictionary<string, Image>();
		public static Image GetResource(string key) {
			Image result = null;
			if (!mResourceMap.ContainsKey(key)) {
				Assembly assembly = Assembly.GetExecutingAssembly();
				string tkey = "AppClient.Resources." + AppCommon.ProName + "." + key+".png";
				string skey = "AppClient.Resources." + key + ".png";
				if (Array.IndexOf(assembly.GetManifestResourceNames(), tkey) >= 0) {
					using (Stream stream = assembly.GetManifestResourceStream(tkey))
					using (Image img = Image.FromStream(stream))
						result = new Bitmap(img);
				}
				else if (Array.IndexOf(assembly.GetManifestResourceNames(), skey) >= 0) {
					using (Stream stream = assembly.GetManifestResourceStream(skey))
					using (Image img = Image.FromStream(stream))
						result = new Bitmap(img);
				}
				mResourceMap[key] = result;
			}
			return mResourceMap[key];
		}
	}
}
