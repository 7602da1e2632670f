/*
 * Declares a property-change delegate and a service that pairs a PropertyContainer with Load and
 * Save.
 */
namespace MelteRel.Core
{
    public delegate void PropertyChangeEventHandler(object sender, PropertyChangeEventArgs e);

    public interface IPropertyContainerService
    {
        PropertyContainer Properties { get; }

        void Load();

        void Save();
    }
}
