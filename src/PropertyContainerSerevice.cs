using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Xml;

namespace MelteRel.Core
{
	/// <summary>
	/// Keeps the properties in Properties.xml, beside the recent data file.
	/// </summary>
	public class PropertyContainerSerevice : IPropertyContainerService
	{
		public const string PropertiesFile = "Properties.xml";

		private PropertyContainer mProperties = new PropertyContainer();

		public PropertyContainer Properties
		{
			get
			{
				return mProperties;
			}
		}

		/// <summary>
		/// A missing file leaves the properties as they are, and a load error is only traced.
		/// </summary>
		public void Load()
		{
			string filePath = Path.Combine(RecentDataService.RecentDataPath, PropertiesFile);

			if (!File.Exists(filePath))
				return;

			try
			{
				XmlDocument xmldoc = new XmlDocument();
				xmldoc.XmlResolver = null;
				xmldoc.Load(filePath);

				foreach (XmlElement node in xmldoc.SelectNodes("/Properties/Property"))
				{
					mProperties.Set(node.GetAttribute("Name"), node.InnerText);
				}
			}
			catch (Exception ex)
			{
				Debug.WriteLine("Load properties error. " + ex.Message);
			}
		}

		public void Save()
		{
			try
			{
				if (!Directory.Exists(RecentDataService.RecentDataPath))
				{
					Directory.CreateDirectory(RecentDataService.RecentDataPath);
				}

				XmlDocument xmldoc = new XmlDocument();
				xmldoc.AppendChild(xmldoc.CreateXmlDeclaration("1.0", null, null));

				XmlElement root = xmldoc.CreateElement("Properties");
				xmldoc.AppendChild(root);

				foreach (KeyValuePair<string, object> property in mProperties.Values)
				{
					XmlElement propertyEle = xmldoc.CreateElement("Property");
					propertyEle.SetAttribute("Name", property.Key);
					propertyEle.InnerText = Convert.ToString(property.Value, CultureInfo.InvariantCulture);
					root.AppendChild(propertyEle);
				}

				// Written to a temporary file first, so a failed save leaves the old file intact.
				string tempPath = Path.Combine(RecentDataService.RecentDataPath, "properties~.xml");
				xmldoc.Save(tempPath);
				File.Copy(tempPath, Path.Combine(RecentDataService.RecentDataPath, PropertiesFile), true);
				File.Delete(tempPath);
			}
			catch (Exception ex)
			{
				Debug.WriteLine("Save properties error " + ex.Message);
			}
		}
	}
}
