/*
 * Parses the embedded Config XML resource once, in the static constructor, turning every Company
 * element under the Config root into an AppCfg keyed by its name attribute. The root's optional
 * MainVer fills MainVersion and is the default Ver of each entry. GetAppConfig looks an entry up
 * and also stores it in CurrentAppConfig, which stays null until a lookup succeeds.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace AppClient {
	public class AppCfg {
		public static string MainVersion = "";
		static Dictionary<string, AppCfg> sAppConfigMap = new Dictionary<string, AppCfg>();
		static AppCfg() {
          
			string strInfo = AppClient.Properties.Resources.Config;
			XmlDocument xmlDoc = new XmlDocument();
			// A null resolver keeps LoadXml from fetching any external DTD or entity the resource
			// refers to.
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(strInfo);
			//依次获取子节点及其内容
			XmlNode configNode = xmlDoc.SelectSingleNode("Config");
			XmlNodeList companyNodeList = configNode.SelectNodes("Company");
			XmlAttribute mainVerAttr = configNode.Attributes["MainVer"];
			if (mainVerAttr != null) {
				MainVersion = mainVerAttr.Value;
			}
			for (int i = 0; i < companyNodeList.Count; i++) {
				// Attributes read straight through .Value are required: a missing one throws
				// inside the static constructor, which surfaces as a TypeInitializationException
				// on any use of AppCfg.
				string name = companyNodeList[i].Attributes["name"].Value;
				string devname = companyNodeList[i].Attributes["devname"].Value;
				string proid = companyNodeList[i].Attributes["proid"].Value;
				string company = companyNodeList[i].Attributes["company"].Value;
				string programname = companyNodeList[i].Attributes["programname"].Value;
				string ver = "";
				string extVer = "";
				XmlAttribute verAttr = companyNodeList[i].Attributes["ver"];
				XmlAttribute extVerAttr = companyNodeList[i].Attributes["ext"];
				if (verAttr != null) ver = verAttr.Value;
				if (extVerAttr != null) extVer = extVerAttr.Value;
				// Ver falls back to MainVersion and then gets the ext suffix: with no ver,
				// MainVer="X" and ext="Y", Ver becomes "X_Y".
				if (ver == "") ver = MainVersion;
				if (extVer != "") ver += "_" + extVer;
				string verdate = companyNodeList[i].Attributes["verdate"].Value;

				string connecttype = companyNodeList[i].Attributes["connecttype"].Value;
				bool networkedition = Convert.ToBoolean(companyNodeList[i].Attributes["networkedition"].Value);
				bool setcompara = Convert.ToBoolean(companyNodeList[i].Attributes["setcompara"].Value);
				AppCfg appCfg = new AppCfg() {
					Name = name,
					DevName = devname,
					ProID = Convert.ToUInt32(proid),
					Ver = ver,
					Company = company,
					Programname = programname,
					VerDate = verdate,
					Connecttype = connecttype,
					Networkedition = networkedition,
					SetComPara = setcompara
				};
				// A repeated name overwrites the earlier entry, so the last Company element with
				// that name wins.
				sAppConfigMap[name] = appCfg;
			}
		}

		public string Name { get; set; }	//名称
		public string DevName { get; set; }	//设备名称
		public UInt32 ProID { get; set; }
		public string VerDate { get; set; }	//日期
		public string Ver { get; set; }	//版本
		public string Company { get; set; }	//公司名字
		public string Programname { get; set; }//程序名字

		public string Connecttype { get; set; }
		public bool Networkedition { get; set; }
		public bool SetComPara { get; set; }
		public static AppCfg CurrentAppConfig { get; set; }

		/// <summary>
		/// An unknown name returns null and leaves CurrentAppConfig as it was.
		/// </summary>
		public static AppCfg GetAppConfig(string name) {
			if (sAppConfigMap.ContainsKey(name)) {
				CurrentAppConfig = sAppConfigMap[name];
				return CurrentAppConfig;
			}
			return null;
		}

	}
	
}
