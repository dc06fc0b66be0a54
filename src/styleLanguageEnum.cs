/// <summary>
/// Font groups of the languages, as the int values that StaticLanguage.styleLanguage holds: 0 the
/// default list (titanFont), 1 the Noto list and 2 the Molto list.
/// </summary>
public static class styleLanguageEnum
{
    public const int Titan = 0;
    public const int Noto = 1;
    public const int Molto = 2;
}
