/*
 * Collects ISaveCustomConfig objects in the order added, keeping duplicates, and exposes the live
 * list itself through NeedSaves.
 */
using System.Collections.Generic;

namespace MelteRel.Core
{
	public class SaveDataContainer : ISaveConfigContainer
	{
		private List<ISaveCustomConfig> mNeedSaves = new List<ISaveCustomConfig>();
		public List<ISaveCustomConfig> NeedSaves
		{
			get
			{
				return mNeedSaves;
			}
		}
		public void AddSaveData(ISaveCustomConfig saveData)
		{
			mNeedSaves.Add(saveData);
		}
	}
}
