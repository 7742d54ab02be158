/*
 * Serializable record of one tane entry: a serial number, a name, a price, a planting type, a
 * grade, an in-game cost, two texts and a count num that starts at 0.
 */
using UnityEngine;

[System.Serializable]
public class TaneData
{

    public int tane_number;//連番
    public string tane_name;
    public int tane_point;//金額または値段
    public int tane_type;//何を植えるかのタイプ判定
    public int tane_grade;//等級
    public int tane_cost;//ポイント換算のゲーム内金額
    public string tane_txt01;
    public string tane_txt02;
    [SerializeField]
    public int num = 0;

}
