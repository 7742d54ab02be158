/// <summary>
/// A row holding a number, name, cost and two texts.
/// </summary>
public class SKakinData {

	public int kakin_number;
	public string kakin_name;
	public int kakin_cost;
	public string kakin_txt01;
	public string kakin_txt02;
}
