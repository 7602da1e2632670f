/*
 * Checks two containers: SaveDataContainer gives back its ISaveCustomConfig objects in the order
 * AddSaveData received them, and DynamicPropertyContainer's string indexer finds a property by
 * name and gives null for an unknown one. Config and Property are minimal implementations made
 * only to be stored.
 */
using Xunit;

namespace MelteRel.Core.Tests
{
	public class ContainerTests
	{
		class Config : ISaveCustomConfig
		{
			public void SaveCustomConfig()
			{
			}
		}

		class Property : IDynamicProperty
		{
			public string Name { get; set; }
			public object Value { get; set; }
		}

		[Fact]
		public void SaveDataContainerKeepsWhatWasAddedInOrder()
		{
			SaveDataContainer container = new SaveDataContainer();
			Config first = new Config();
			Config second = new Config();
			container.AddSaveData(first);
			container.AddSaveData(second);

			Assert.Equal(new ISaveCustomConfig[] { first, second }, container.NeedSaves);
		}

		[Fact]
		public void DynamicPropertiesAreFoundByName()
		{
			DynamicPropertyContainer properties = new DynamicPropertyContainer();
			Property width = new Property { Name = "Width", Value = 10 };
			Property title = new Property { Name = "Title", Value = "Main" };
			properties.Add(width);
			properties.Add(title);

			Assert.Same(width, properties["Width"]);
			Assert.Same(title, properties["Title"]);
			Assert.Null(properties["Height"]);
		}
	}
}
