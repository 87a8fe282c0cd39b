/*
 * Builds a tree of style settings from the embedded Style XML resource, once, in the static
 * constructor. Each Company element, by its Name attribute, maps every child element name to an
 * AppStyleCfg filled by GetSubStyle, which recurses through nested elements. GetAppStyle never
 * returns null: an unknown company or class gets a fresh empty instance.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Xml;

namespace AppClient {
	public class AppStyleCfg {
		static Dictionary<string, Dictionary<string, AppStyleCfg>> sAppStyleMap = new Dictionary<string, Dictionary<string, AppStyleCfg>>();
		public static AppStyleCfg GetAppStyle(string company, string classname) {
			if (sAppStyleMap.ContainsKey(company) && sAppStyleMap[company].ContainsKey(classname)) {
				return sAppStyleMap[company][classname];
			}
			return new AppStyleCfg();
		}

		static AppStyleCfg() {
			string strInfo = AppClient.Properties.Resources.Style;

			//实例一个Document对象
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			//把XML文件放到对象里
			xmlDoc.LoadXml(strInfo);

			//依次获取子节点及其内容
			XmlNode styleNode = xmlDoc.SelectSingleNode("Style");
			XmlNodeList companyNodeList = styleNode.SelectNodes("Company");
			for (int i = 0; i < companyNodeList.Count; i++) {
				string companyName = companyNodeList[i].Attributes["Name"].Value;
				sAppStyleMap[companyName] = new Dictionary<string, AppStyleCfg>();
				XmlNodeList childNodeList = companyNodeList[i].ChildNodes;
				foreach (XmlNode childNode in childNodeList) {
					string classname = childNode.Name;
					sAppStyleMap[companyName][classname] = new AppStyleCfg();
					GetSubStyle(sAppStyleMap[companyName][classname], childNode);
				}
			}
		}

		private static void GetSubStyle(AppStyleCfg appStyleCfg, XmlNode node) {
			if (node.Attributes == null)
				return;
			foreach (XmlAttribute attr in node.Attributes) {
				// An attribute named like "T.Color" goes to
				// SubTypeStyleMap["T"].AttributeMap["Color"], using only the first two
				// dot-separated parts; plain names go straight into AttributeMap.
				if (attr.Name.Contains(".")) {
					string[] tKeys = attr.Name.Split(".".ToCharArray());
					if (!appStyleCfg.SubTypeStyleMap.ContainsKey(tKeys[0]))
						appStyleCfg.SubTypeStyleMap[tKeys[0]] = new AppStyleCfg();
					appStyleCfg.SubTypeStyleMap[tKeys[0]].AttributeMap[tKeys[1]] = attr.Value;
				} else
					appStyleCfg.AttributeMap[attr.Name] = attr.Value;
			}
			XmlNodeList childNodeList = node.ChildNodes;
			// A repeated element name replaces the earlier entry, and non-element nodes such as
			// comments are stored under names like "#comment" with empty maps.
			foreach (XmlNode childNode in childNodeList) {
				string subClassName = childNode.Name;
				appStyleCfg.SubStyleMap[subClassName] = new AppStyleCfg();
				GetSubStyle(appStyleCfg.SubStyleMap[subClassName], childNode);
			}
		}

		public static Color ToColor(string str) {
			Color result = Color.Transparent;
			try {
				// Hex text is read as a full ARGB integer, so alpha must be included: "FFFF0000"
				// is opaque red, while six digits like "FF0000" give alpha 0. Non-hex text falls
				// back to a colour name.
				result = Color.FromArgb(Convert.ToInt32(str, 16));
			} catch {
				result = Color.FromName(str);
			}
			return result;
		}
		/// <summary>
		/// 属性值
		/// </summary>
		public Dictionary<string, string> AttributeMap = new Dictionary<string, string>();
		/// <summary>
		/// 基于子类型的属性值
		/// </summary>
		public Dictionary<string, AppStyleCfg> SubStyleMap = new Dictionary<string, AppStyleCfg>();
		/// <summary>
		/// 根据特定的inputtype显示特定的风格
		/// </summary>
		public Dictionary<string, AppStyleCfg> SubTypeStyleMap = new Dictionary<string, AppStyleCfg>();
	}
}
