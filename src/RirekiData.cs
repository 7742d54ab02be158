/*
 * Holds a few integer counters and an int array, stored as ASCII JSON in
 * persistentDataPath/save/rerekidata.dat and read and written through EncrypterUtil. Load first
 * writes the current field values when the file is missing. It then reads and parses the file and
 * copies every field into this instance. Save serializes the whole instance back to the same path.
 */
using UnityEngine;
using System.IO;

//保存するデータ
[System.Serializable]//インスペクターで表示できるようになる
public class RirekiData
{
    [SerializeField]
    public int flower = 0;
    [SerializeField]
    public int[] atane = new int[3];
    [SerializeField]
    public int tane01 = 0;
    [SerializeField]
    public int tane02 = 0;
    [SerializeField]
    public int hachi;
    [SerializeField]
    public int esa;
    [SerializeField]
    public int np;

    public void Load()
    {
        UnityEngine.Debug.Log("RirekiData Load");
        // On a first run, saving the current values (zeros and a three-slot array) first gives the
        // read below a file to parse, so Load ends up reloading those same defaults.
        if (!File.Exists(Application.persistentDataPath + "/save/rerekidata.dat"))
        {
            UnityEngine.Debug.Log("RirekiData Load 初回ファイル作成");
            Save();//ファイルが存在しない場合、初回起動とみなしてファイルを作成する。
        }
        //暗号化読み込み
        byte[] bytes = EncrypterUtil.ReadAllBytes(Application.persistentDataPath + "/save/rerekidata.dat");
        // Save also uses ASCII, and the JSON written from these int fields contains only ASCII
        // characters.
        string json = System.Text.Encoding.ASCII.GetString(bytes); //Json文字列に変換
                                                                   //Jsonに変換してインスタンスに代入 -> Jsonのメンバ変数だけがコピーされる
        RirekiData rirekiData = JsonUtility.FromJson<RirekiData>(json);
        //インスタンスのjsonのメンバ変数を代入
        flower = rirekiData.flower;
        // This is the parsed array itself, so its length follows the file, not the three-element
        // initializer.
        atane = rirekiData.atane;
        tane01 = rirekiData.tane01;
        tane02 = rirekiData.tane02;
        hachi = rirekiData.hachi;
        esa = rirekiData.esa;
        np = rirekiData.np;
    }

    public void Save()
    {
        UnityEngine.Debug.Log("RirekiData Save");
        //インスタンスからjsonに変換
        string json = JsonUtility.ToJson(this);
        //ファイルに書き込み
        byte[] bytes = System.Text.Encoding.ASCII.GetBytes(json);//バイト配列に変換
        EncrypterUtil.WriteAllBytes(Application.persistentDataPath + "/save/rerekidata.dat", bytes);
    }
}
