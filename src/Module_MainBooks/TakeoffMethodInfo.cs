/*
 * Describes the fixed set of takeoff methods, each pairing a one-letter key with a display name
 * from Resources. The private constructor means the static instances are the only ones. Lookup by
 * key scans List and falls back to Unknown.
 */
namespace FO.Module_MainBooks {
	using System.Collections.Generic;
	using System.Linq;

	public class TakeoffMethodInfo {
		/// <summary>
		/// Matching is exact and case-sensitive. "N" gives Winch, while "n", null or any unlisted
		/// key gives Unknown, so the result is never null.
		/// </summary>
		public static TakeoffMethodInfo FindTakeoffMethod(string key) {
			var method = List.Where(i => i.Key == key).FirstOrDefault();
			if(method == null)
				method = Unknown;
			return method;
		}

		private TakeoffMethodInfo() {
		}

		public string Key { get; private set; }
		public string Name { get; private set; }

		/// <summary>
		/// Its empty key matches no entry in List, so it is reached through the fallback above or
		/// by direct reference.
		/// </summary>
		public static readonly TakeoffMethodInfo Unknown = new TakeoffMethodInfo {
			Key = string.Empty,
			Name = "?"
		};

		public static readonly TakeoffMethodInfo Tow = new TakeoffMethodInfo {
			Key = "A",
			Name = Resources.TakeoffMethod_Tow
		};

		public static readonly TakeoffMethodInfo Winch = new TakeoffMethodInfo {
			Key = "N",
			Name = Resources.TakeoffMethod_Winch
		};

		public static readonly TakeoffMethodInfo TMG = new TakeoffMethodInfo {
			Key = "M",
			Name = Resources.TakeoffMethod_TMG
		};

		public static readonly TakeoffMethodInfo CarLaunch = new TakeoffMethodInfo {
			Key = "C",
			Name = Resources.TakeoffMethod_CarLaunch
		};

		public static readonly TakeoffMethodInfo BungeeLaunch = new TakeoffMethodInfo {
			Key = "B",
			Name = Resources.TakeoffMethod_BungeeLaunch
		};

		public static readonly TakeoffMethodInfo SelfLaunch = new TakeoffMethodInfo {
			Key = "S",
			Name = Resources.TakeoffMethod_SelfLaunch
		};

		/// <summary>
		/// Unknown is left out of this array, so code that enumerates List never sees it.
		/// </summary>
		public static readonly TakeoffMethodInfo[] List = {
			Tow,
			Winch,
			TMG,
			CarLaunch,
			BungeeLaunch,
			SelfLaunch
		};
	}
}
