/// <summary>
/// A water entry: number, name, an integer effect and a cost.
/// </summary>
public class WaterData {

	public int water_number;
	public string water_name;
	public int water_effect;
	public int water_cost;
}
