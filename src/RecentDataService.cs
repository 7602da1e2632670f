/*
 * Keeps two duplicate-free lists, one of recently visited paths and one of recent searches. They
 * are persisted as Recent.xml in a folder under the common application data directory, named after
 * the application's product name. LoadData reads the file on a background worker and feeds each
 * entry through AddVisitPath and AddSearch. SaveData writes both queues back oldest first, so a
 * reload restores the same order.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace MelteRel.Core
{
	public class RecentDataService : IRecentDataService
	{
		public const string RecentDataFile = "Recent.xml";
		internal static string RecentDataPath;

		static RecentDataService()
		{
			string appData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
			RecentDataPath = Path.Combine(appData, Application.ProductName);
		}

		/// <summary>
		/// The add methods drop the oldest entry only when the count exceeds this value, so with
		/// the default of 9 a queue grows to at most 10 entries.
		/// </summary>
		private int mLength = 9;
		private Queue<string> mRecentVisitPath = new Queue<string>(10);
		private Queue<string> mRecentSearch = new Queue<string>(10);

		public RecentDataService()
		{
		}

		private void BackWorkerLoad(object sender, DoWorkEventArgs e)
		{
			string filePath = Path.Combine(RecentDataPath, RecentDataFile);

			// A missing file leaves the queues as they are; entries read before a parse error are
			// kept.
			if (!File.Exists(filePath))
				return;

			try
			{
				XmlDocument xmldoc = new XmlDocument();
				// With no resolver, loading doesn't fetch any external DTD or entity the file
				// refers to.
				xmldoc.XmlResolver = null;
				xmldoc.Load(filePath);

				XmlNodeList recentPathNodes = xmldoc.SelectNodes("/RecentDatas/RecentPath/Path");
				foreach (XmlNode node in recentPathNodes)
				{
					this.AddVisitPath(node.InnerText);
				}

				XmlNodeList recentSearchNodes = xmldoc.SelectNodes("/RecentDatas/RecentSearch/Search");
				foreach (XmlNode node in recentSearchNodes)
				{
					this.AddSearch(node.InnerText);
				}

			}
			catch (Exception ex)
			{
				Debug.WriteLine("Load recent data error. " + ex.Message);
			}
		}

		public int Length
		{
			get
			{
				return mLength;
			}
			set
			{
				mLength = value;
			}
		}

		public Queue<string> RecentVisitPath
		{
			get
			{
				return mRecentVisitPath;
			}
		}

		public Queue<string> RecentSearch
		{
			get
			{
				return mRecentSearch;
			}
		}

		public void AddVisitPath(string path)
		{
			// Locked, since LoadData's background load adds to the same queue.
			lock (mRecentVisitPath)
			{
				// A repeated path is ignored and keeps its old position rather than moving to the
				// newest end.
				if (mRecentVisitPath.Contains(path))
					return;

				if (mRecentVisitPath.Count > mLength)
					mRecentVisitPath.Dequeue();

				mRecentVisitPath.Enqueue(path);
			}
		}

		public void AddSearch(string content)
		{
			lock (mRecentSearch)
			{
				if (mRecentSearch.Contains(content))
					return;

				if (mRecentSearch.Count > mLength)
					mRecentSearch.Dequeue();

				mRecentSearch.Enqueue(content);
			}
		}

		public void LoadData()
		{
			BackgroundWorker worker = new BackgroundWorker();
			worker.DoWork += new DoWorkEventHandler(BackWorkerLoad);
			// Returns at once; the loaded entries arrive later on a worker thread.
			worker.RunWorkerAsync();
		}

		public void SaveData()
		{
			try
			{
				if (!Directory.Exists(RecentDataPath))
				{
					Directory.CreateDirectory(RecentDataPath);
				}

				XmlDocument xmldoc = new XmlDocument();

				XmlDeclaration xmldecl = xmldoc.CreateXmlDeclaration("1.0", null, null);
				xmldoc.AppendChild(xmldecl);

				XmlElement root = xmldoc.CreateElement("RecentDatas");
				xmldoc.AppendChild(root);

				XmlElement pathEle = xmldoc.CreateElement("RecentPath");
				XmlElement pathChildEle = null;
				lock (mRecentVisitPath)
				{
					foreach (string path in this.mRecentVisitPath)
					{
						pathChildEle = xmldoc.CreateElement("Path");
						pathChildEle.InnerText = path;
						pathEle.AppendChild(pathChildEle);
					}
				}
				root.AppendChild(pathEle);


				//Search
				XmlElement searchEle = xmldoc.CreateElement("RecentSearch");
				XmlElement searchChildEle = null;
				lock (mRecentSearch)
				{
					foreach (string search in this.mRecentSearch)
					{
						searchChildEle = xmldoc.CreateElement("Search");
						searchChildEle.InnerText = search;
						searchEle.AppendChild(searchChildEle);
					}
				}
				root.AppendChild(searchEle);

				//Save

				string tempPath = Path.Combine(RecentDataPath, "temp~.xml");
				xmldoc.Save(tempPath);

				if (File.Exists(tempPath))
				{
					File.Copy(tempPath, Path.Combine(RecentDataPath, RecentDataFile), true);
					File.Delete(tempPath);
				}
			}
			catch (Exception ex)
			{
				Debug.WriteLine("Save recent data error " + ex.Message);
			}

		}
	}
}
