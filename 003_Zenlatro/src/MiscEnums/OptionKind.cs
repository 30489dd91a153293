namespace MiscEnums
{
	enum OptionKind
	{
        FirstOption = 0,
        SecondOption = 1,
        ThirdOption = 2,
        FourthOption = 3
	}
}
