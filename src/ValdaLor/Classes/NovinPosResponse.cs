/*
 * Holds the fields ParseResponse reads from a terminal reply; Valid is set only once every field
 * has been read.
 */
namespace ValdaLor.Classes;

public struct NovinPosResponse
{
	public bool Valid;

	public string TerminalId;

	public string Rnn;

	public string Stan;

	public string BatchNumber;

	public string Pan;

	public int ResponseType;

	public int ResponseCode;

	public string Time;

	/// <summary>
	/// Codes 1, 99 and 92 each get their own message; any other code, including 0, gets the default
	/// message.
	/// </summary>
	public string ResponseText => ResponseCode switch
	{
		1 => StringTable2.StringTable.Lookup2(-2010080951 ^ -2009648089), 
		99 => StringTable2.StringTable.Lookup2(730095703 ^ 730058105), 
		92 => StringTable2.StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725167198), 
		_ => StringTable2.StringTable.Lookup2(~-634742482 ^ 634571647), 
	};
}
