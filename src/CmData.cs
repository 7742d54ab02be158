/*
 * Holds three public integer fields, and wraps a List<T> in a serializable class whose ToList
 * returns the stored list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static SaibaiZahyou02;

public class CmData
{
    public CmData () { }//コンストラクタが定義

    public int sponsor_lv;
    public int cm_point;
    public int cm_item001;
}

[Serializable]
public class Serialization<T> {
 
    [SerializeField]
    private List<T> target;
 
    // List<T>をインスペクター露出させるために親クラスに格納して返す
    public List<T> ToList() { return target; }

    public Serialization(List<T> target)
    {
        this.target = target;
    }
 
}
