/*
 * Parses a dotted version string from a SoftwareVersionInfo into four integer parts and compares
 * two such versions through System.Version.
 */
using System;
using LibLocalization;

namespace SyvoMex.Model.Versionning
{
	public class JALNOTORVersion {
		public static readonly string	KEY_JALNOTOR_VERSION_SEP = ".";

		public int major { get; set; }
		public int minor { get; set; }
		public int release { get; set; }
		public int revision { get; set; }

		/// <summary>
		/// Fills only as many parts as the string has, leaving the rest unchanged; a non-numeric
		/// part becomes 0, so "2.x" sets major 2 and minor 0.
		/// </summary>
		public bool from(SoftwareVersionInfo info) {
			try {
				if(info != null && info.version != null) {
					string[] split = info.version.Split(KEY_JALNOTOR_VERSION_SEP.ToCharArray());
					if(split.Length >= 1) {
						int iTmp = 0;
						int.TryParse(split[0], out iTmp);
						major = iTmp;
					}
					if(split.Length >= 2) {
						int iTmp = 0;
						int.TryParse(split[1], out iTmp);
						minor = iTmp;
					}
					if(split.Length >= 3) {
						int iTmp = 0;
						int.TryParse(split[2], out iTmp);
						release = iTmp;
					}
					if(split.Length >= 4) {
						int iTmp = 0;
						int.TryParse(split[3], out iTmp);
						revision = iTmp;
					}
					return true;
				}
				return false;
			}
			catch(Exception e) {
				Log.LoggerHandler.getInstance().Logger.add(new Log.LogItem(e));
				return false;
			}
		}

		/// <summary>
		/// Negative, zero or positive as this version is older, equal or newer; a negative part
		/// makes System.Version throw, uncaught here.
		/// </summary>
		public int compare(JALNOTORVersion version) {
			System.Version v1 = new System.Version(this.major, this.minor, this.release, this.revision);
			System.Version v2 = new System.Version(version.major, version.minor, version.release, version.revision);
			return v1.CompareTo(v2);
		}


	}
}
