/*
 * Plain record of one machine's number, name, effect and cost, with no behavior.
 */
using UnityEngine;

public class MachineData {

	public int machine_number;
	public string machine_name;
	public int machine_effect;
	public int machine_cost;
}
