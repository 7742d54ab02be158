/// <summary>
/// One tip: its number and its text.
/// </summary>
public class TipsData {

	public int tips_number;
	public string tips_txt;
}
