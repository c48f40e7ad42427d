/*
 * Describes one application's published version, bound by System.Text.Json to JSON fields spelled
 * exactly like these lowercase-first property names.
 */
using System.Text.Json.Serialization;

namespace SyvoMex.Model.Versionning
{
	public class SoftwareVersionInfo
	{
		/// <summary>
		/// WhenWritingDefault leaves out any property still null when serializing.
		/// </summary>
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public string softID { get; set; }
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public string softName { get; set; }
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public string version { get; set; }
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public string buildDate { get; set; }
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public string softNews { get; set; }
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public string directLinkUrl { get; set; }
	}
}
