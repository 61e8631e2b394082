// Replacement for the MeliorGames framework's storage places and the resolver that maps them to folders.
using UnityEngine;

namespace MeliorGames.Data
{
	public enum StorageType
	{
		Documents,
		StreamingAssets
	}

	public interface IPathResolver<TStorage>
	{
		string GetPath(TStorage storage);
	}

	public sealed class UnityPathResolver : IPathResolver<StorageType>
	{
		public string GetPath(StorageType storage)
		{
			return storage == StorageType.Documents ? Application.persistentDataPath : Application.streamingAssetsPath;
		}
	}
}
