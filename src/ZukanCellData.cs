/// <summary>
/// One row of the flower book: five flowers and how many of each the player has.
/// </summary>
public class ZukanCellData {

	public int num1;
	public int num2;
	public int num3;
	public int num4;
	public int num5;
	public int flower1;
	public int flower2;
	public int flower3;
	public int flower4;
	public int flower5;
}
