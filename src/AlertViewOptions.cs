/// <summary>
/// The panel Window02Zahyou shows, and what its buttons run.
/// </summary>
public enum AlertType {
	p_bonus,
	p_shoplvup,
	p_kanryou,
	p_code,
	p_cerror
}

public class AlertViewOptions {

	public AlertType type;
	public System.Action modoruDelegate;
	public System.Action dougaDelegate;
	public System.Action codeDelegate;
}
