using System;
using System.IO;
using System.Net;
using SyvoMex.Log;
using SyvoMex.Model.Versionning;

namespace SyvoMex.Network.Web
{
	public class WebRequestSoftInfo
	{
		private const string DEFAULT_SERVICE_URL = "https://versioning-service.example";

		/// <summary>
		/// URL fournissant les informations sur les versions des applications.
		/// </summary>
		public string StrTargetUrl { get; set; } = DEFAULT_SERVICE_URL;

		/// <summary>
		/// Constructeur
		/// </summary>
		public WebRequestSoftInfo(){}

		/// <summary>
		/// Retourne les informations sur les applications sous forme d'une chaine au format JSON.
		/// </summary>
		/// <returns>chaine json</returns>
		private string getJsonInfos() {
			// Any failure, including an HTTP error status that makes GetResponse throw, is logged
			// and turned into an empty string.
			try {
				string strContent = string.Empty;
				HttpWebRequest req = (HttpWebRequest)WebRequest.Create(StrTargetUrl);
				req.AutomaticDecompression = DecompressionMethods.GZip;

				using(HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
				using(Stream stream = resp.GetResponseStream())
				using(StreamReader sr = new StreamReader(stream))
				{
					strContent = sr.ReadToEnd();
				}
				return strContent;
			}
			catch(Exception e) {
				LoggerHandler.getInstance().Logger.add(new LogItem(e));
				return string.Empty;
			}
		}
		

		/// <summary>
		/// Appelle la fonction de récupération des informations sur les applications sous forme de chaine JSON,
		/// puis tente de désérialiser l'objet.
		/// </summary>
		public SoftwareVersionsInfos getInformations() {
			string strContent = getJsonInfos();

			// An empty body or a failed request gives null; a body that fails to parse still
			// yields an instance, since the fromJson result is ignored.
			if(strContent.Equals(string.Empty)) return null;

			SoftwareVersionsInfos infos = new SoftwareVersionsInfos();
			infos.fromJson(strContent);
			
			return infos;
		}

	}
}
