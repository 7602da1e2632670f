namespace MelteRel.Core
{
	/// <summary>
	/// A resource name is written ${res:Name}; anything else is plain text.
	/// </summary>
	public class ResourceNameParaseService : IResourceNameParaseService
	{
		private const string Prefix = "${res:";
		private const string Suffix = "}";

		public bool IsResourceName(string name)
		{
			return name != null && name.Length > Prefix.Length + Suffix.Length
				&& name.StartsWith(Prefix) && name.EndsWith(Suffix);
		}

		public string GetResourceName(string name)
		{
			if (!IsResourceName(name))
				return name;
			return name.Substring(Prefix.Length, name.Length - Prefix.Length - Suffix.Length);
		}
	}
}
