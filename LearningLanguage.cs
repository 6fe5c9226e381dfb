namespace Fennoro
{
    /// <summary>
    /// The language the program teaches. English/english and Persian/persian are one value each
    /// under the two spellings the screens use.
    /// </summary>
    public enum LearningLanguage
    {
        english, persian, german, Japanese, Arabic, Both,
        English = english, Persian = persian
    }
}
