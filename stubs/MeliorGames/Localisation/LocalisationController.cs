// Replacement for the MeliorGames framework's localisation: the language the game's texts are read in.
namespace MeliorGames.Localisation
{
	public enum LocalisationLanguageType
	{
		Arabic,
		Danish,
		Dutch,
		English_USA,
		English,
		French,
		German,
		Hebrew,
		Norwegian,
		Portuguese,
		Russian,
		Spanish,
		Swedish,
		Thai,
		Turkish
	}

	public sealed class LocalisationData
	{
		public LocalisationLanguageType LanguageType = LocalisationLanguageType.English;
	}

	public sealed class LocalisationController : MonoSingleton<LocalisationController>
	{
		public LocalisationData LocalisationData = new LocalisationData();
	}
}
