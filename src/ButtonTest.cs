using UnityEngine;

/// <summary>
/// A MonoBehaviour with an explicit public constructor; Unity creates components itself, so
/// ButtonOn is only reached from an event binding.
/// </summary>
public class ButtonTest : MonoBehaviour
{
    public ButtonTest() { }

    public void ButtonOn()
    {
        UnityEngine.Debug.Log("ButtonOn");
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


}
