namespace A
{
	/// <summary>
	/// An entry of a combo box: a value and the text shown for it.
	/// </summary>
	public class ComboOption
	{
		public int Value { get; set; }

		public string Text { get; set; }

		/// <summary>
		/// A combo box without a DisplayMember shows this text.
		/// </summary>
		public override string ToString()
		{
			return Text;
		}
	}
}
