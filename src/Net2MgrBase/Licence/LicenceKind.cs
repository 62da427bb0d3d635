namespace a
{
	/// <summary>
	/// The kinds of licence; two spellings of one kind share one value.
	/// </summary>
	public enum LicenceKind
	{
		Unlicensed = 0,
		Demo = 1,
		TRIAL = Demo,
		Basic = 2,
		BASIC = Basic,
		STANDARD = 3,
		Professional = 4,
		PRO = Professional,
		Ultimate = 5,
		ENTERPRISE = Ultimate,
		FULL = 6,
		ALL = 7
	}
}
