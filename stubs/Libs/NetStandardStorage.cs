// Stands in for Plugin.NetStandardStorage (not served here): the file description and the creation
// option the app's LocalFolder hands out and takes.
namespace Plugin.NetStandardStorage.Abstractions.Interfaces
{
    public interface IFile
    {
        string Name { get; }
        string FullPath { get; }
    }
}

namespace Plugin.NetStandardStorage.Abstractions.Types
{
    public enum CreationCollisionOption
    {
        GenerateUniqueName,
        ReplaceExisting,
        FailIfExists,
        OpenIfExists
    }
}
