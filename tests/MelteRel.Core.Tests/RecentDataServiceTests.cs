/*
 * Checks RecentDataService in memory and through its file: with Length 2, visiting a, b, a, c, d
 * leaves b, c, d, a repeated search is kept once, and a fresh instance's LoadData reads the same
 * lists back.
 */
using System.IO;
using System.Threading;
using Xunit;

namespace MelteRel.Core.Tests
{
	public class RecentDataServiceTests
	{
		[Fact]
		public void KeepsRecentPathsAndSearchesAndReadsThemBackFromFile()
		{
			RecentDataService recent = new RecentDataService();
			recent.Length = 2;
			foreach (string path in new[] { "a", "b", "a", "c", "d" })
				recent.AddVisitPath(path);
			recent.AddSearch("x");
			recent.AddSearch("x");

			Assert.Equal(new[] { "b", "c", "d" }, recent.RecentVisitPath.ToArray());
			Assert.Equal(new[] { "x" }, recent.RecentSearch.ToArray());

			string file = Path.Combine(RecentDataService.RecentDataPath, RecentDataService.RecentDataFile);
			try
			{
				recent.SaveData();
				RecentDataService loaded = new RecentDataService();
				loaded.LoadData();
				// Polls up to 200 × 25 ms, five seconds, until RecentSearch has items before
				// comparing.
				for (int i = 0; i < 200 && loaded.RecentSearch.Count == 0; i++)
					Thread.Sleep(25);

				Assert.Equal(new[] { "b", "c", "d" }, loaded.RecentVisitPath.ToArray());
				Assert.Equal(new[] { "x" }, loaded.RecentSearch.ToArray());
			}
			finally
			{
				File.Delete(file);
			}
		}
	}
}
