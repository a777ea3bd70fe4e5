/*
 * Declares a seven-value enum and an event delegate taking a sender and MeasureSubItemEventArgs.
 */
namespace Components
{
	public enum MatchEntryStyle
	{
		/// <summary>
		/// As the first member, None is zero, the enum's default value.
		/// </summary>
		None,
		FirstLetterInsensitive,
		FirstLetterExact,
		FirstLetterBestMatch,
		CompleteInsensitive,
		CompleteSensitive,
		ColpleteBestMatch
	}

	public delegate void MeasureSubItemEventHandler(object sender, MeasureSubItemEventArgs e);
}
