/*
 * Reads whatever is typed into the InputField on the same GameObject, logs it and passes it to
 * Scode.Instance.updateInputCode. Start clears the field and gives it focus.
 */
using UnityEngine;
using UnityEngine.UI;

public class InputManager : MonoBehaviour
{
    //変数inputField
    private InputField inputField;

    // テキスト入力をコンソールに表示します
    public void InputLogger()
    {
        string contents = inputField.text;

        Debug.Log(contents);

        Scode.Instance.updateInputCode (contents);
    }

    // 初期化
    private void InitInputField()
    {
        // 空文字に初期化します
        inputField.text = string.Empty;

        // カーソルが表示され、テキスト入力フィールドがアクティブになります
        inputField.ActivateInputField();
    }

    private void Start()
    {
        // InputLogger reads inputField, so it needs this lookup from Start and an InputField
        // attached to the same GameObject.
        inputField = GetComponent<InputField>();

        this.InitInputField();
    }

    private void Update()
    {

    }
}
