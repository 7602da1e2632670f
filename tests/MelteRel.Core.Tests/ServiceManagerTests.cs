/*
 * Exercises the process-wide ServiceManager: adding, replacing, finding, removing and clearing
 * services, creating a service mapped in App.config once, and retrying one whose constructor
 * failed. Through the services it returns, it also checks resource-name parsing and property
 * change events with a save and load round trip. FailingService's static Fail flag decides whether
 * its construction throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace MelteRel.Core.Tests
{
	public interface IFailingService
	{
	}

	/// <summary>
	/// Mapped in App.config; its constructor throws while Fail is set.
	/// </summary>
	public class FailingService : IFailingService
	{
		/// <summary>
		/// Static so the test can switch it between two GetService calls; it starts true, so the
		/// first creation fails.
		/// </summary>
		public static bool Fail = true;

		public FailingService()
		{
			if (Fail)
				throw new InvalidOperationException("Not now.");
		}
	}

	/// <summary>
	/// ServiceManager is one object for the process, so these tests never run beside each other.
	/// </summary>
	[Collection("ServiceManager")]
	public class ServiceManagerTests
	{
		/// <summary>
		/// ServiceManager.Services is the shared instance, so each test here sees what the others
		/// added or cleared.
		/// </summary>
		private ServiceManager mServices = ServiceManager.Services;

		[Fact]
		public void AddsReplacesFindsAndRemovesServices()
		{
			SaveDataContainer first = new SaveDataContainer();
			SaveDataContainer second = new SaveDataContainer();

			mServices.AddService(typeof(ISaveConfigContainer), first);
			Assert.Same(first, mServices.GetService<ISaveConfigContainer>());
			// A second AddService for the same type replaces the first, which
			// GetService<object>(Type) then confirms.
			mServices.AddService<ISaveConfigContainer>(second);
			Assert.Same(second, mServices.GetService<object>(typeof(ISaveConfigContainer)));
			mServices.RemoveService(typeof(ISaveConfigContainer));
			Assert.Null(mServices.GetService(typeof(ISaveConfigContainer)));
		}

		[Fact]
		public void ClearRemovesTheRegisteredServices()
		{
			object resources = mServices.GetService(typeof(IResourceNameParaseService));
			object properties = mServices.GetService(typeof(IPropertyContainerService));
			try
			{
				mServices.Clear();
				Assert.Null(mServices.GetService(typeof(IResourceNameParaseService)));
			}
			finally
			{
				// Puts the two captured instances back after Clear, so ParsesResourceNames and
				// PropertiesRaiseChangesAndAreSavedAndLoaded still get them in whatever order the
				// tests run.
				mServices.AddService(typeof(IResourceNameParaseService), resources);
				mServices.AddService(typeof(IPropertyContainerService), properties);
			}
		}

		[Fact]
		public void CreatesAServiceMappedInTheConfigOnce()
		{
			IRecentDataService recent = mServices.GetService<IRecentDataService>();

			Assert.IsType<RecentDataService>(recent);
			Assert.Same(recent, mServices.GetService<IRecentDataService>());
		}

		[Fact]
		public void AMappedServiceThatCannotBeCreatedIsTriedAgain()
		{
			// The mapped constructor throws, so GetService gives null rather than throwing; once
			// Fail is cleared the next call creates it.
			Assert.Null(mServices.GetService<IFailingService>());
			FailingService.Fail = false;
			Assert.IsType<FailingService>(mServices.GetService<IFailingService>());
		}

		[Fact]
		public void ParsesResourceNames()
		{
			IResourceNameParaseService parser = mServices.GetService<IResourceNameParaseService>();

			Assert.True(parser.IsResourceName("${res:Title}"));
			Assert.Equal("Title", parser.GetResourceName("${res:Title}"));
			// ${res:} is exactly prefix plus suffix, seven characters, and a resource name must be
			// longer than that.
			Assert.False(parser.IsResourceName("${res:}"));
			Assert.False(parser.IsResourceName("Title"));
			Assert.Equal("Title", parser.GetResourceName("Title"));
			Assert.False(parser.IsResourceName(""));
			Assert.False(parser.IsResourceName(null));
		}

		[Fact]
		public void PropertiesRaiseChangesAndAreSavedAndLoaded()
		{
			IPropertyContainerService service = mServices.GetService<IPropertyContainerService>();
			List<PropertyChangeEventArgs> changes = new List<PropertyChangeEventArgs>();
			service.Properties.PropertyChanged += (sender, e) => changes.Add(e);

			service.Properties.Set("Width", 640);
			service.Properties.Set("Width", 800);
			service.Properties.Set("Width", 800);
			service.Properties.Set("Scale", 1.5);

			// 640, then 800, then Scale are changes, but the repeated 800 equals the stored value
			// and raises none, so there are three events and the second is 640 to 800.
			Assert.Equal(3, changes.Count);
			Assert.Equal("Width", changes[1].Name);
			Assert.Equal(640, changes[1].OldValue);
			Assert.Equal(800, changes[1].NewValue);

			string file = Path.Combine(RecentDataService.RecentDataPath, PropertyContainerSerevice.PropertiesFile);
			try
			{
				service.Save();
				PropertyContainerSerevice loaded = new PropertyContainerSerevice();
				loaded.Load();

				// Load stores each element's text, so Get converts "800" and "1.5" with the
				// invariant culture into the types of the defaults.
				Assert.Equal(800, loaded.Properties.Get("Width", 0));
				Assert.Equal(1.5, loaded.Properties.Get("Scale", 0.0));
				Assert.Equal("none", loaded.Properties.Get("Missing", "none"));
			}
			finally
			{
				File.Delete(file);
			}
		}
	}
}
