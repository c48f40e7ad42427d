/*
 * Holds a list of SoftwareVersionInfo and converts it to and from a JSON array, logging any
 * exception and returning false or an empty string instead of throwing.
 */
using SyvoMex.Interfaces;
using SyvoMex.Log;
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace SyvoMex.Model.Versionning
{
	public class SoftwareVersionsInfos : IJson {
		public List<SoftwareVersionInfo> softwareInfos { get; set; }

		public SoftwareVersionsInfos() { }
		/// <summary>
		/// Copies the list itself, but the elements stay shared with the caller.
		/// </summary>
		public SoftwareVersionsInfos(List<SoftwareVersionInfo> infos) {
			softwareInfos = new List<SoftwareVersionInfo>(infos);
		}

		public bool fromJson(string json) {
			try {
				// Expects a top-level JSON array; a literal null leaves softwareInfos untouched
				// yet still returns true.
				object obj = JsonSerializer.Deserialize(json, typeof(SoftwareVersionInfo[]));
				if(obj is SoftwareVersionInfo[]) {
					softwareInfos = new List<SoftwareVersionInfo>();
					foreach(SoftwareVersionInfo o in (obj as SoftwareVersionInfo[])) {
						softwareInfos.Add(new SoftwareVersionInfo() { 
							buildDate = o.buildDate,
							directLinkUrl = o.directLinkUrl,
							softID = o.softID,
							softName = o.softName,
							softNews = o.softNews,
							version = o.version
						});
					}
				}
				return true;
			}
			catch(Exception e) {
				LoggerHandler.getInstance().Logger.add(e);
				return false;
			}
		}

		/// <summary>
		/// Writes the same array shape that fromJson reads.
		/// </summary>
		public string toJson() {
			try {
				if(softwareInfos != null)
					return JsonSerializer.Serialize(softwareInfos);
				else
					return string.Empty;
			}
			catch(Exception e) {
				LoggerHandler.getInstance().Logger.add(e);
				return string.Empty;
			}
		}
	}
}
