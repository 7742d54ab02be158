/*
 * Keeps the player's persistent progress: points, levels, flags, selected items, a
 * SaibaiZahyou02.State value and DateTime tick stamps. These are stored as ASCII JSON in
 * persistentDataPath/save/savedata.dat through EncrypterUtil. Init publishes the first instance
 * through the static Instance. When GetOrCreateUUID returns an empty string, Init creates a UUID
 * and deletes every listed save file. Load falls back to InitData defaults plus a Save when the
 * file is missing, then copies the parsed values into this instance, and Save writes the whole
 * object. Calling Init before Load matters, because otherwise the data just deleted would already
 * be sitting in memory.
 */
using UnityEngine;
using System.IO;

//保存するデータ
[System.Serializable]//インスペクターで表示できるようになる
public class SaveData{

    /// <summary>
    /// Only the first instance passed through Init is kept here, and later Init calls leave it in
    /// place. JsonUtility does not serialize static fields, so this reference never reaches the
    /// file.
    /// </summary>
    static public SaveData Instance = null;

    [SerializeField]
    public string uuid; //UUID
    [SerializeField]
    public int neko_point;//ポイント現在数
    [SerializeField]
    public int sponsor_lv;
    [SerializeField]
    public int num_n_mata;
    [SerializeField]
    public int num_t_mata;
    [SerializeField]
    public int tukareFlag;
    [SerializeField]
    public int mizuFlag;
    [SerializeField]
    public int shop_lv;
    [SerializeField]
    public int flowerIndex;
    [SerializeField]
    public int flower_count = 0;

    [SerializeField]
    public float Flower_Time;

    [SerializeField]
    public int Khachi;

    /// <summary>
    /// Moments are stored as DateTime tick counts in a long. InitData does not touch these tick
    /// fields, so on a fresh save they stay 0.
    /// </summary>
    [SerializeField]//flower DataTime保存
    public long flower_dt_Ticks;
    [SerializeField]//water DataTime保存
    public long water_dt_Ticks;
    [SerializeField]//kunsyou DataTime保存
    public long kunsyou_dt_Ticks;

    /// <summary>
    /// JsonUtility writes this enum as its underlying integer value.
    /// </summary>
    [SerializeField]
    public SaibaiZahyou02.State state;

    [SerializeField]
    public int water_Max;
    [SerializeField]
    public int fuusenFlag;
    [SerializeField]
    public long tukare_dt_Ticks;
    [SerializeField]
    public long dmdouga_dt_Ticks;
    [SerializeField]
    public int premiumFlag;
    [SerializeField]
    public int set_tane1;
    [SerializeField]
    public int set_tane2;
    [SerializeField]
    public int set_hachi;
    [SerializeField]
    public int set_esa;

    //初期化
    public void Init()
    {
        UnityEngine.Debug.Log("SaveData Init");

        //起動時にセーブデータのインスタンスを生成しMainで共有できるようにする　
        if (SaveData.Instance == null)
        {
            SaveData.Instance = this;
        }

        string getUUID = GetOrCreateUUID.getUUID();
        // An empty UUID is the only signal for a first launch, and only that case triggers the
        // file wipe below.
        if (getUUID == string.Empty)
        {
            Debug.Log("初回起動");

            //初回起動のみ実行
            getUUID = GetOrCreateUUID.createUUID();

            // With the files gone, later Load calls find nothing and rebuild each file from
            // defaults instead of reading earlier data.
            FileDelete();

        }
    }

    public void FileDelete()
    {
        UnityEngine.Debug.Log("SaveData FileDelete");
        // Every name is appended to Application.persistentDataPath, and missing files are simply
        // skipped. filename07 is the path RirekiData reads and writes.
        string filename01 = "/save/savedata.dat";
        string filename02 = "/save/RirekiData.dat";
        string filename03 = "/save/FlowerData.dat";
        string filename04 = "/save/TaneData.dat";
        string filename05 = "/save/HachiData.dat";
        string filename06 = "/save/EsaData.dat";
        string filename07 = "/save/rerekidata.dat";
        if (File.Exists(Application.persistentDataPath + filename01))
        {
            File.Delete(Application.persistentDataPath + filename01);
        }
        if (File.Exists(Application.persistentDataPath + filename02))
        {
            File.Delete(Application.persistentDataPath + filename02);
        }
        if (File.Exists(Application.persistentDataPath + filename03))
        {
            File.Delete(Application.persistentDataPath + filename03);
        }
        if (File.Exists(Application.persistentDataPath + filename04))
        {
            File.Delete(Application.persistentDataPath + filename04);
        }
        if (File.Exists(Application.persistentDataPath + filename05))
        {
            File.Delete(Application.persistentDataPath + filename05);
        }
        if (File.Exists(Application.persistentDataPath + filename06))
        {
            File.Delete(Application.persistentDataPath + filename06);
        }
        if (File.Exists(Application.persistentDataPath + filename07))
        {
            File.Delete(Application.persistentDataPath + filename07);
        }

    }

    //初期データ
    public void InitData(){

        state = SaibaiZahyou02.State.s_idle;
        // A new save starts with 500 points, sponsor and shop at level 1, and each set_ selection
        // at 1. Fields not listed, such as flowerIndex, Khachi, water_Max and the tick stamps,
        // keep whatever value the instance already holds, which is 0 on a new object.
        neko_point = 500;
        sponsor_lv = 1;
        num_n_mata = 0;
        num_t_mata = 0;
        tukareFlag = 0;
        mizuFlag = 0;
        shop_lv = 1;
        fuusenFlag = 0;
        premiumFlag = 0;
        set_tane1 = 1;
        set_tane2 = 1;
        set_hachi = 1;
        set_esa = 1;
    }

    //データをロード
    public void Load(){
        UnityEngine.Debug.Log("SaveData Load " + Application.persistentDataPath);
        //ファイルが存在しない場合、初回起動とみなしてファイルを作成する。
        if (!File.Exists(Application.persistentDataPath+ "/save/savedata.dat"))
        {
            UnityEngine.Debug.Log("SaveData Load 初回ファイル作成");
            // Writing the defaults first lets the read below find a file, so a first launch loads
            // the values InitData just set.
            InitData();
            Save();
        }
        //暗号化読み込み
        byte[] bytes = EncrypterUtil.ReadAllBytes(Application.persistentDataPath + "/save/savedata.dat");
        //byte[] から string へ変換
        string json = System.Text.Encoding.ASCII.GetString(bytes); //Json文字列に変換
        //Jsonに変換してインスタンスに代入 -> Jsonのメンバ変数だけがコピーされる
        SaveData saveData = JsonUtility.FromJson<SaveData>(json);
        UnityEngine.Debug.Log("json " + json);
        //インスタンスのjsonのメンバ変数を代入
        neko_point = saveData.neko_point;
        sponsor_lv = saveData.sponsor_lv;
        num_n_mata = saveData.num_n_mata;
        num_t_mata = saveData.num_t_mata;
        tukareFlag = saveData.tukareFlag;
        mizuFlag = saveData.mizuFlag;
        shop_lv = saveData.shop_lv;
        flowerIndex = saveData.flowerIndex;
        flower_count = saveData.flower_count;
        Flower_Time = saveData.Flower_Time;
        Khachi = saveData.Khachi;
        flower_dt_Ticks = saveData.flower_dt_Ticks;
        water_dt_Ticks = saveData.water_dt_Ticks;
        kunsyou_dt_Ticks = saveData.kunsyou_dt_Ticks;
        state = saveData.state;
        water_Max = saveData.water_Max;
        fuusenFlag = saveData.fuusenFlag;
        tukare_dt_Ticks = saveData.tukare_dt_Ticks;
        dmdouga_dt_Ticks = saveData.dmdouga_dt_Ticks;
        premiumFlag = saveData.premiumFlag;
        set_tane1 = saveData.set_tane1;
        set_tane2 = saveData.set_tane2;
        set_hachi = saveData.set_hachi;
        set_esa = saveData.set_esa;
    }

    //データをセーブ
    public void Save(){
        //インスタンスからjsonに変換
        string json = JsonUtility.ToJson(this);
        //ファイルに書き込み
        byte[] bytes = System.Text.Encoding.ASCII.GetBytes(json);//バイト配列に変換
        // The whole file is replaced each time with every serialized field, uuid included.
        EncrypterUtil.WriteAllBytes(Application.persistentDataPath + "/save/savedata.dat", bytes);
    }
}
